/*
 * String-valued parameter that raises a change notification through its base only when Value
 * actually changes.
 */
namespace VelteVik.ViewModels.ViewModel
{
    public class XslStringParam : XslParamBase
    {
        string m_Value;

        public XslStringParam(string name, string description, string value) : base(name, description)
        {
            m_Value = value;
        }

        public string Value 
        { 
            get => m_Value;
            set
            {
                // Ordinal string comparison, so assigning identical text raises no notification.
                if (m_Value != value)
                {
                    m_Value = value;
                    OnPropertyChanged(nameof(Value));
                }
            } 
        }
    }
}
