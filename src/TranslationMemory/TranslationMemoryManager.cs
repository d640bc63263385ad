/*
 * Keeps one translation memory store open for the whole process, along with the path it was
 * created at or loaded from. Creating or opening a file replaces both the store and the path.
 * Exporting merges source/target text pairs from resource items into the open store, then writes
 * the whole store back to that path. A store must therefore be created or opened before exporting,
 * since the export uses both without checking them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Babylon.TranslationMemory
{
    /// <summary>
    /// Class holding the different translation memories for all open solutions.
    /// </summary>
    public class TranslationMemoryManager
    {
        /// <summary>
        /// Built on the first read of Instance and shared by every caller afterwards.
        /// </summary>
        private static TranslationMemoryManager _instance;
        /// <summary>
        /// Destination used when exporting saves; it is always set together with _actualTMStore.
        /// </summary>
        private string _filename;
        /// <summary>
        /// Null until a create or open call succeeds; while null, IsTranslationMemoryOpen is false
        /// and GetOpenFilename returns an empty string.
        /// </summary>
        private TranslationMemoryStore _actualTMStore;

        // Public properties

        public static TranslationMemoryManager Instance
        {
            get
            {
                // Only the first access constructs the manager; every later access returns that
                // same object.
                if (_instance == null)
                {
                    _instance = new TranslationMemoryManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// The store of the translation memory file that is actually open.
        /// </summary>
        public TranslationMemoryStore ActualTMStore
        {
            get { return _actualTMStore; }
        }

        // Constructor
        private TranslationMemoryManager()
        {

        }

        /// <summary>
        /// Create an empty translation memory file and open it.
        /// </summary>
        /// <param name="filename">The path to the new file.</param>
        /// <returns>The translation memory store belonging to the opened file.</returns>
        public TranslationMemoryStore CreateTranslationMemory(string filename)
        {
            // Check input.
            if (String.IsNullOrEmpty(filename)) throw new ArgumentNullException("filename");
            // Create and save the new translation memory store.
            TranslationMemoryStore tmStore = new TranslationMemoryStore();
            // The empty store is written to disk before it becomes active, so if serialization
            // throws, the previously open store and filename remain in place.
            TranslationMemoryStoreSerializer.SerializeStore(filename, tmStore);
            // Open this store (replaces the old one).
            _actualTMStore = tmStore;
            _filename = filename;
            // Return the new store.
            return _actualTMStore;
        }

        /// <summary>
        /// Open a translation memory file.
        /// </summary>
        /// <param name="filename">The path to the file.</param>
        /// <returns>The translation memory store belonging to the opened file.</returns>
        public TranslationMemoryStore OpenTranslationMemory(string filename)
        {
            if (String.IsNullOrEmpty(filename)) throw new ArgumentNullException("filename");
            // Open the translationmemory store.
            _actualTMStore = TranslationMemoryStoreSerializer.DeserializeStore(filename);
            // Both fields change only after deserialization returns, so a failed open keeps the
            // earlier store and path.
            _filename = filename;
            // Return the store.
            return _actualTMStore;
        }

        /// <summary>
        /// Write the open store to its file.
        /// </summary>
        public void SaveTranslationMemory()
        {
            TranslationMemoryStoreSerializer.SerializeStore(_filename, _actualTMStore);
        }

        /// <summary>
        /// Check if there is a translation memory store open.
        /// </summary>
        public bool IsTranslationMemoryOpen()
        {
            return (_actualTMStore != null);
        }

        /// <summary>
        /// Get the filename of the translation memory that is open, or an empty string if none is open.
        /// </summary>
        public string GetOpenFilename()
        {
            // The test is on the store rather than the path, so a name is reported only while a
            // store is actually open.
            if (_actualTMStore == null)
            {
                return "";
            }
            return _filename;
        }

        /// <summary>
        /// Add the content of the items in resources to the translation memory.
        /// </summary>
        /// <param name="items">The list of resource items to be added to the translation memory.</param>
        /// <param name="sourceLocale">The culture from which is translated.</param>
        /// <param name="targetLocale">The culture into which is translated.</param>
        /// <param name="replaceDuplicates">if set to <c>true</c>, existing translations are overwritten.</param>
        /// <returns>The number of segments added or replaced.</returns>
        public int ExportToTranslationMemory(List<ResourceItem> items, string sourceLocale, string targetLocale, bool replaceDuplicates)
        {
            // sourceLocale may be empty, which stands for the invariant locale, but not null;
            // targetLocale must be non-empty.
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }
            if (sourceLocale == null)
            {
                throw new ArgumentNullException("sourceLocale");
            }
            if (String.IsNullOrEmpty(targetLocale))
            {
                throw new ArgumentNullException("targetLocale");
            }

            int segmentsAdded = 0;

            // Save for later, if translating string from the invariant locale we must save the actual locale.
            string itemSourceLocale = sourceLocale;

            // For translation from the invariant locale we cannot use the "variant" and must use the actual invariant locale.
            if (sourceLocale == "")
            {
                // Item texts are still read with the original empty key, while units are looked up
                // and created under the solution's invariant locale name, so stored entries always
                // carry a real culture.
                sourceLocale = SolutionManager.Instance.ActiveSolution.InvariantLocale;
                // A solution without an invariant locale gives its texts no culture to be stored under.
                if (sourceLocale == null)
                {
                    return 0;
                }
            }

            // Iterate over the items.
            foreach (ResourceItem ri in items)
            {
                // Only items with a non-empty target translation and a non-empty source text.
                if ((ri.GetLocaleItem(targetLocale) != null) && !String.IsNullOrEmpty(ri.GetLocaleItem(targetLocale).Text)
                    && !String.IsNullOrEmpty(ri.GetLocaleItem(itemSourceLocale).Text))
                {
                    // Check if there is already an unit in the translation memory.
                    TranslationUnit tunit = _actualTMStore.GetUnit(sourceLocale, ri.GetLocaleItem(itemSourceLocale).Text);
                    // An existing unit gains a new target segment if it lacks that culture. If it
                    // already has one, the text is overwritten only when replaceDuplicates is set;
                    // otherwise the item is skipped and not counted. For example, with one new
                    // source, one existing unit lacking the target, and one already having it with
                    // replaceDuplicates false, the result is 2.
                    if (tunit != null) 
                    {
                        if (!tunit.HasCulture(targetLocale))
                        {
                            tunit.AddSegment(targetLocale, ri.GetLocaleItem(targetLocale).Text);
                            segmentsAdded++;
                        }
                        else if (replaceDuplicates)
                        {
                            // A replacement is counted even when the new text equals the stored
                            // one.
                            tunit.Segments[targetLocale] = ri.GetLocaleItem(targetLocale).Text;
                            segmentsAdded++;

                        }
                    }
                    else
                    {
                        // Create a new unit.
                        tunit = _actualTMStore.CreateUnit(sourceLocale, ri.GetLocaleItem(itemSourceLocale).Text);
                        // The new unit is keyed by the source text, and its first target segment
                        // always counts.
                        tunit.AddSegment(targetLocale, ri.GetLocaleItem(targetLocale).Text);
                        segmentsAdded++;
                    }
                }
            }
            // Serialize and save the translation memory store.
            TranslationMemoryStoreSerializer.SerializeStore(_filename, _actualTMStore);
            // The store was saved even if nothing changed; the count covers both additions and
            // replacements.
            return segmentsAdded;
        }
    }
}
