/*
 * Writes a localization solution to an XML file with XmlSerializer and reads it back, and saves
 * any preview data beside it in a file with the ".bpp" extension. Both directions share one cached
 * serializer that is told about the concrete project types, so projects held through their base
 * class keep their concrete type in the XML. While preview data is saved, errors reported by the
 * preview-data manager are forwarded to this class's static event, or answered with
 * DialogResult.Ignore when nobody listens. File-system and XML errors are rethrown as the
 * program's own file exceptions carrying the file name, and a read solution has Initialize called
 * on it before it is returned.
 */
using Babylon.Preview;
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using Babylon.VSProject;
using Babylon.VSAspDotNetCoreLocalizationProject;
using Babylon.GenericProject;
using Babylon.AngularProject;

namespace Babylon.LocalizationSolution
{
    /// <summary>
    /// Provides methods to serialize and deserialize a localization solution.
    /// </summary>
    public class LocalizationSolutionSerializer
    {
        public static string TranslationPackageExtension = ".btp";
        /// <summary>
        /// Raised through Instance_PreviewDataErrorOccured while preview data is being saved; a
        /// handler decides the outcome by setting e.Result.
        /// </summary>
        public static event EventHandler<PreviewDataErrorEventArgs> PreviewDataErrorOccured;
        // made once: a serializer with extra types builds an assembly that is never unloaded
        private static XmlSerializer _serializer;

        /// <summary>
        /// Serializes the solution file.
        /// </summary>
        /// <param name="filename">The filename including the path.</param>
        /// <param name="solution">The solution.</param>
        public static void SerializeSolution(string filename, LocalizationSolution solution)
        {
            try
            {
                // FileMode.Create replaces the content of an existing file or creates a new one.
                using (var fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
                {
                    //Serializing the known object types is necessary
                    //when the base class (LocalizationProjectBase) is
                    //serialized. Otherwise the object type will not be
                    //serialized.
                    var serializer = _serializer ?? (_serializer = new XmlSerializer(typeof(LocalizationSolution),
                        new Type[]
                        {
                            typeof(VSLocalizationProject),
                            typeof (VSAspDotNetCoreLocalizationProject.VSAspDotNetCoreLocalizationProject),
                            typeof (GenericLocalizationProject),
                            typeof (AngularLocalizationProject),
                            typeof(VSResxwLocalizationProject)
                        }));

                    //Serialize the solution.
                    serializer.Serialize(fs, solution);
                }

                //Serialize the preview data, if it exists
                if ((solution.PreviewData != null) && (solution.PreviewData.Count > 0))
                {
                    // Only the extension is replaced, so "Shop.xml" gives "Shop.bpp" in the same
                    // folder; because filename is reassigned, an access error raised while saving
                    // the preview data is reported with the ".bpp" name.
                    filename = Path.ChangeExtension(filename, ".bpp");
                    // The handler is attached just before SaveToFile so that errors raised during
                    // the save reach it; the finally block detaches it again.
                    PreviewDataManager.Instance.PreviewDataErrorOccured += Instance_PreviewDataErrorOccured;
                    PreviewDataManager.Instance.SaveToFile(solution.PreviewData, filename);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Only access-denied errors are translated; every other exception leaves the
                // method unchanged.
                throw new FileAccessException(ex.Message, filename);
            }
            finally
            {
                // Runs on every path, including when no preview data was saved, because removing a
                // handler that was never added has no effect on a C# event; without it the
                // singleton would collect one more handler per save and forward each error several
                // times.
                PreviewDataManager.Instance.PreviewDataErrorOccured -= Instance_PreviewDataErrorOccured;
            }
        }

        private static void Instance_PreviewDataErrorOccured(object sender, PreviewDataErrorEventArgs e)
        {
            // With no subscriber the error is answered with Ignore, so the preview-data manager
            // always gets an explicit result.
            if (PreviewDataErrorOccured != null)
                PreviewDataErrorOccured(sender, e);
            else
                e.Result = DialogResult.Ignore;
        }

        /// <summary>
        /// Deserializes the solution file.
        /// </summary>
        /// <param name="solutionFilename">The filename including the path.</param>
        /// <returns>The serialized solution.</returns>
        public static LocalizationSolution DeserializeSolution(string solutionFilename)
        {
            LocalizationSolution solution;

            try
            {
                // FileMode.Open requires the file to exist; a missing file or folder surfaces
                // through the catch blocks below.
                using (var fs = new FileStream(solutionFilename, FileMode.Open, FileAccess.Read))
                {
                    // Reuses the serializer if SerializeSolution or an earlier call already built
                    // it, so both methods work with the same known-type list.
                    var serializer = _serializer ?? (_serializer = new XmlSerializer(typeof(LocalizationSolution),
                        new Type[]
                        {
                            typeof(VSLocalizationProject),
                            typeof (VSAspDotNetCoreLocalizationProject.VSAspDotNetCoreLocalizationProject),
                            typeof (GenericLocalizationProject),
                            typeof (AngularLocalizationProject),
                            typeof(VSResxwLocalizationProject)
                        }));

                    //Deserialize the solution.
                    solution = (LocalizationSolution)serializer.Deserialize(fs);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new FileAccessException(ex.Message, solutionFilename);
            }
            catch (System.IO.FileNotFoundException ex)
            {
                // A missing file and a missing directory both turn into the same
                // FileNotFoundException carrying the solution file name.
                throw new FileNotFoundException(ex.Message, solutionFilename);
            }
            catch (DirectoryNotFoundException ex)
            {
                throw new FileNotFoundException(ex.Message, solutionFilename);
            }
            catch (System.Runtime.Serialization.SerializationException ex)
            {
                throw new FileReadException(ex.Message, solutionFilename);
            }
            catch (InvalidOperationException ex)
            {
                // XmlSerializer.Deserialize reports malformed or unexpected XML as
                // InvalidOperationException, so a damaged solution file ends up as
                // FileReadException.
                throw new FileReadException(ex.Message, solutionFilename);
            }

            //Initialize the solution.
            solution.Initialize();

            //Return the solution.
            return solution;
        }
    }
}
