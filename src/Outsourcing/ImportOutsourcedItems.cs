using System.Collections.Generic;
using System.Linq;
using Babylon.LocalizationSolution;
using Babylon.Properties;

namespace Babylon.Outsourcing
{
    public delegate void TranslationJobImportResultDelegate(TranslationJobImportResultItem item);

    /// <summary>
    /// Takes the translations of a returned translation package back into the solution it was made from.
    /// </summary>
    public static class ImportOutsourcedItems
    {
        /// <summary>
        /// Copies the texts and quality status of the package job's target locales into the matching strings
        /// (same project name, file and name) and returns how many changed. A job the solution does not know,
        /// a target locale it lacks, an unknown project and a missing string are reported as failed rows;
        /// each string taken over as a successful one.
        /// </summary>
        public static int Import(LocalizationSolution.LocalizationSolution solution, LocalizationSolution.LocalizationSolution package, TranslationJobImportResultDelegate resultDelegate)
        {
            TranslationJob job = package.TranslationJobs.FirstOrDefault();
            if (job == null || solution.GetTranslationJob(job.Id) == null)
            {
                resultDelegate(new TranslationJobImportResultItem { Message = job == null ? Resources.err_TranslationPackageContainsNoJobs : Resources.txt_TranslationJobUnknownForSolution });
                return 0;
            }

            List<string> locales = job.TargetLocales.Where(l => solution.Locales.Contains(l)).ToList();
            foreach (string locale in job.TargetLocales.Except(locales))
                resultDelegate(new TranslationJobImportResultItem { Locale = locale, Message = Resources.err_LocaleToBeImportedNotInSolution });

            int count = 0;
            foreach (LocalizationProject packageProject in package.Projects)
            {
                LocalizationProject project = solution.GetProjectByName(packageProject.Name);
                if (project == null)
                {
                    resultDelegate(new TranslationJobImportResultItem { ProjectName = packageProject.Name, Message = string.Format(Resources.err_ImportUnknownProject, packageProject.Name) });
                    continue;
                }

                var items = new Dictionary<string, ResourceItem>();
                foreach (ResourceItem item in project.Items)
                    items[item.Fullname] = item;
                foreach (ResourceItem packageItem in packageProject.Items)
                {
                    if (!items.TryGetValue(packageItem.Fullname, out ResourceItem item))
                    {
                        resultDelegate(new TranslationJobImportResultItem { ProjectName = project.Name, ResourceName = packageItem.Name,
                            Message = string.Format(Resources.err_ImportResourceStringNotFound, packageItem.Name, packageItem.ResourceName) });
                        continue;
                    }
                    foreach (string locale in locales)
                    {
                        LocaleItem translation = packageItem.GetLocaleItem(locale);
                        LocaleItem current = item.GetLocaleItem(locale);
                        if (translation == null || string.IsNullOrEmpty(translation.Text) ||
                            current != null && current.Text == translation.Text && current.QualityStatus == translation.QualityStatus)
                            continue;
                        item.SetLocaleText(locale, translation.Text, false).QualityStatus = translation.QualityStatus;
                        resultDelegate(new TranslationJobImportResultItem { Success = true, ProjectName = project.Name, ResourceName = item.Name, Locale = locale });
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
