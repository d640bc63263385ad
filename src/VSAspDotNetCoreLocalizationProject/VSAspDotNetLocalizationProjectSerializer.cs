/*
 * Saves and loads VSAspDotNetCoreLocalizationProject objects as XML files. Both directions set the
 * project's Name from the file name. File access and format errors are rethrown as project
 * exception types that carry the filename.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using Babylon.Properties;

namespace Babylon.VSAspDotNetCoreLocalizationProject
{
    public class VSAspDotNetLocalizationProjectSerializer
    {
        #region Internal Methods

        /// <summary>
        /// FileMode.Create overwrites an existing file. Changed flags on the project and on each
        /// item are cleared only after the write succeeded, so a failed save leaves them marked as
        /// unsaved.
        /// </summary>
        public static void SerializeProject(string filename, VSAspDotNetCoreLocalizationProject project)
        {
            try
            {
                // Name is set inside the using block after serialization, so the written XML
                // carries the name the project had before the save.
                using (FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(VSAspDotNetCoreLocalizationProject));
                    serializer.Serialize(fileStream, project);
                    project.Name = Path.GetFileNameWithoutExtension(filename);
                }
            }

            catch (UnauthorizedAccessException ex)
            {
                throw new FileAccessException(ex.Message, filename);
            }

            project.ClearChanged();
            foreach (ResourceItem item in project.Items)
            {
                item.ClearChanged();
            }
        }

        /// <summary>
        /// Returns a project built by XmlSerializer through the parameterless constructor, so no
        /// resource files are read here. Initialize runs after the stream is closed.
        /// </summary>
        public static VSAspDotNetCoreLocalizationProject DeserializeProject(string projectFilename)
        {
            VSAspDotNetCoreLocalizationProject project;

            try
            {
                using (FileStream fileStream = new FileStream(projectFilename, FileMode.Open, FileAccess.Read))
                {


                    XmlSerializer serializer = new XmlSerializer(typeof(VSAspDotNetCoreLocalizationProject));
                    project = (VSAspDotNetCoreLocalizationProject)serializer.Deserialize(fileStream);
                    project.Name = Path.GetFileNameWithoutExtension(projectFilename);
                }
            }

            catch (UnauthorizedAccessException ex)
            {
                throw new FileAccessException(ex.Message, projectFilename);
            }

            catch (System.IO.FileNotFoundException ex)
            {
                throw new FileNotFoundException(ex.Message, projectFilename);
            }

            catch (System.Runtime.Serialization.SerializationException ex)
            {
                throw new FileReadException(ex.Message, projectFilename);
            }

            catch (InvalidOperationException ex)
            {
                // XmlSerializer reports malformed XML as InvalidOperationException, so this catch
                // covers unreadable project files.
                throw new FileReadException(ex.Message, projectFilename);
            }


            project.Initialize();
            return project;
        }

        #endregion

    }
}
