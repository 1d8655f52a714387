/*
 * Builds the parameter set for an XSL template dialog. Callers must set XslFile and UserVariables
 * before calling PrepareParamsSet, which reads defaults from the template's configuration
 * subdirectory when it exists.
 */
using MvvmGen;
using MvvmGen.ViewModels;
using VelteVik.Infrastructure.Constants;
using VelteVik.Infrastructure.Interfaces;
using VelteVik.Infrastructure.Model;
using VelteVik.Infrastructure.ReaderWriter;

namespace VelteVik.ViewModels.ViewModel
{

    [ViewModel]
    [Inject(typeof(IResourceLoader))]
    public partial class XslVariablesDialogViewModel : ViewModelBase
    {
        [Property] Template? m_XslFile = null;
        [Property] Dictionary<string, string>? m_UserVariables = null!;
        [Property] Dictionary<string, string>? m_DefaultVariables = null!;
        [Property] XslParamSet? m_XslParamSet = null;

        public void PrepareParamsSet()
        {
            // If either input is null, nothing changes and XslParamSet keeps its earlier value.
            if (XslFile != null && UserVariables != null)
            {
                string configDir = Path.Combine(XslFile.Directory, FileNames.ConfigSubDirectory);
                if (Directory.Exists(configDir))
                {
                    XslConfigurationReader reader = new XslConfigurationReader();
                    DefaultVariables = reader.GetDefaultParams(configDir, XslFile.FileName);
                    // The two dictionaries are never merged: zero user entries selects the
                    // defaults, while even one user entry makes the user dictionary the whole set.
                    if (UserVariables.Count == 0)
                    {
                        XslParamSet = new XslParamSet(DefaultVariables, ResourceLoader);
                    }
                    else
                    {
                        XslParamSet = new XslParamSet(UserVariables, ResourceLoader);
                    }
                }
                else
                {
                    // Here DefaultVariables is left untouched, and the user variables are used
                    // even when empty.
                    XslParamSet = new XslParamSet(UserVariables, ResourceLoader);
                }
            }
        }

    }
}
