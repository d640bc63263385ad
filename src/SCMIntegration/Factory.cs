/*
 * Builds a CommandLineInterface from application settings plus the given solution path and enable
 * flag; each call returns a new instance.
 */
namespace Babylon.SCMIntegration
{
    public class Factory
    {
        public static ISCMIntegration GetInterface(string solutionFilename, bool enableSCM)
        {
            return (new CommandLineInterface(Properties.Settings.Default.SCMUsePowerShell, Properties.Settings.Default.SCMCreateCommand, Properties.Settings.Default.SCMCheckoutCommand, Properties.Settings.Default.SCMCheckinCommand, solutionFilename, enableSCM));
        }
    }
}
