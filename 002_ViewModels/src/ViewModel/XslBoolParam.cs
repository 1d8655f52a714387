namespace VelteVik.ViewModels.ViewModel
{
    /// <summary>
    /// A parameter of an XSL template that is switched on ("1") or off ("0").
    /// </summary>
    public class XslBoolParam : XslParamBase
    {
        bool m_Value;

        public XslBoolParam(string name, string description, string value) : base(name, description)
        {
            m_Value = value == "1";
        }

        public bool Value
        {
            get => m_Value;
            set
            {
                if (m_Value != value)
                {
                    m_Value = value;
                    OnPropertyChanged(nameof(Value));
                }
            }
        }
    }
}
