using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace XliffParser
{
    /// <summary>
    /// Loads, creates and saves XLIFF documents; file names are relative to the base directory unless rooted.
    /// </summary>
    public class XliffDocumentProvider
    {
        private readonly string _baseDirectory;
        private readonly List<XlfDocument> _documents = new List<XlfDocument>();
        private readonly List<XlfDocument> _createdDocuments = new List<XlfDocument>();
        private readonly List<XlfDocument> _savedDocuments = new List<XlfDocument>();
        private readonly List<XliffFileError> _fileLoadErrors = new List<XliffFileError>();
        private readonly List<XliffFileError> _fileSaveErrors = new List<XliffFileError>();

        public XliffDocumentProvider(string baseDirectory)
        {
            _baseDirectory = baseDirectory ?? string.Empty;
        }

        public IEnumerable<XlfDocument> XlfDocuments => _documents;

        public IEnumerable<XlfDocument> SavedXlfDocuments => _savedDocuments;

        public IEnumerable<XliffFileError> FileLoadErrors => _fileLoadErrors;

        public IEnumerable<XliffFileError> FileSaveErrors => _fileSaveErrors;

        /// <summary>
        /// Loads a document into <see cref="XlfDocuments"/>. A failure is recorded in <see cref="FileLoadErrors"/> and rethrown.
        /// </summary>
        public void LoadXlfDocument(string fileName)
        {
            var path = Path.Combine(_baseDirectory, fileName);
            try
            {
                _documents.Add(XlfDocument.Load(path));
            }
            catch (Exception ex)
            {
                _fileLoadErrors.Add(new XliffFileError(path, ex));
                throw;
            }
        }

        /// <summary>
        /// Creates a document with one empty &lt;file&gt;, replacing a document created earlier for the same file.
        /// It is written by <see cref="SaveDocuments"/>.
        /// </summary>
        public XlfDocument CreateEmptyXlfDocument(string fileName, string original, string dataType, string sourceLang, string targetLang)
        {
            var path = Path.Combine(_baseDirectory, fileName);
            var document = XlfDocument.Create(path, original, dataType, sourceLang, targetLang);

            _documents.RemoveAll(d => d.FileName == path);
            _createdDocuments.RemoveAll(d => d.FileName == path);
            _documents.Add(document);
            _createdDocuments.Add(document);
            return document;
        }

        /// <summary>
        /// Writes the created documents of the given locales (the target language, else the locale in the file name,
        /// "" for none), recording them in <see cref="SavedXlfDocuments"/> or <see cref="FileSaveErrors"/>.
        /// </summary>
        public void SaveDocuments(IEnumerable<string> locales)
        {
            foreach (var document in _createdDocuments.Where(d => locales == null || locales.Contains(d.Locale)))
            {
                try
                {
                    document.Save();
                    _savedDocuments.Add(document);
                }
                catch (Exception ex)
                {
                    _fileSaveErrors.Add(new XliffFileError(document.FileName, ex));
                }
            }
        }
    }
}
