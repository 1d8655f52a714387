namespace VelteVik.ViewModels.ViewModel
{
    /// <summary>
    /// A parameter of an XSL template, as the parameter dialog shows it: its name and the description shown beside it.
    /// </summary>
    public abstract class XslParamBase : MvvmGen.ViewModels.ViewModelBase
    {
        protected XslParamBase(string paramName, string description)
        {
            ParamName = paramName;
            Description = description;
        }

        public string ParamName { get; }

        public string Description { get; }
    }
}
