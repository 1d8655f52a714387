namespace VelteVik.VelteVik_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    partial class XamlTypeInfoProvider
    {
        private global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByName = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlType>();
        private global::System.Collections.Generic.Dictionary<global::System.Type, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByType = new global::System.Collections.Generic.Dictionary<global::System.Type, global::Microsoft.UI.Xaml.Markup.IXamlType>();
        private global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlMember> _xamlMembers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlMember>();
    }
}
namespace VelteVik.VelteVik_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.VelteVikVtableClasses.VelteVik_VelteVik_XamlTypeInfo_XamlSystemBaseTypeWinRTTypeDetails))]
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IXamlType")]
    internal class XamlSystemBaseType : global::Microsoft.UI.Xaml.Markup.IXamlType
    {
        string _fullName;
        global::System.Type _underlyingType;

        public XamlSystemBaseType(string fullName, global::System.Type underlyingType)
        {
            _fullName = fullName;
            _underlyingType = underlyingType;
        }

        public string FullName { get { return _fullName; } }

        public global::System.Type UnderlyingType { get { return _underlyingType; } }

        public virtual global::Microsoft.UI.Xaml.Markup.IXamlType BaseType
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual global::Microsoft.UI.Xaml.Markup.IXamlMember ContentProperty
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual global::Microsoft.UI.Xaml.Markup.IXamlMember GetMember(string name)
        {
            throw new global::System.NotImplementedException();
        }

        public virtual bool IsArray
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual bool IsCollection
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual bool IsConstructible
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual bool IsDictionary
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual bool IsMarkupExtension
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual bool IsBindable
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual bool IsReturnTypeStub
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual bool IsLocalType
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual global::Microsoft.UI.Xaml.Markup.IXamlType ItemType
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual global::Microsoft.UI.Xaml.Markup.IXamlType KeyType
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual global::Microsoft.UI.Xaml.Markup.IXamlType BoxedType
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual object ActivateInstance()
        {
            throw new global::System.NotImplementedException();
        }

        public virtual void AddToMap(object instance, object key, object item)
        {
            throw new global::System.NotImplementedException();
        }

        public virtual void AddToVector(object instance, object item)
        {
            throw new global::System.NotImplementedException();
        }

        public virtual void RunInitializer()
        {
            throw new global::System.NotImplementedException();
        }

        public virtual object CreateFromString(string input)
        {
            throw new global::System.NotImplementedException();
        }
    }
}
