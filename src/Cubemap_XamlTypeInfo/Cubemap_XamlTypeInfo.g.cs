#pragma warning disable 1591

namespace Cubemap
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 14.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public partial class App : global::Windows.UI.Xaml.Markup.IXamlMetadataProvider
    {
        private global::Cubemap.Cubemap_XamlTypeInfo.XamlTypeInfoProvider _provider;

        /// <summary>
        /// GetXamlType(Type)
        /// </summary>
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlType(global::System.Type type)
        {
            if(_provider == null)
            {
                _provider = new global::Cubemap.Cubemap_XamlTypeInfo.XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByType(type);
        }

        /// <summary>
        /// GetXamlType(String)
        /// </summary>
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlType(string fullName)
        {
            if(_provider == null)
            {
                _provider = new global::Cubemap.Cubemap_XamlTypeInfo.XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByName(fullName);
        }

        /// <summary>
        /// GetXmlnsDefinitions()
        /// </summary>
        public global::Windows.UI.Xaml.Markup.XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return new global::Windows.UI.Xaml.Markup.XmlnsDefinition[0];
        }
    }
}

namespace Cubemap.Cubemap_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 14.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal sealed partial class XamlTypeInfoProvider
    {
        string[] _typeNameTable = null;
        global::System.Type[] _typeTable = null;

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType;

            if(_xamlTypeCacheByType.TryGetValue(type, out xamlType))
            {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByType(type);
            if(typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }
            
            if(xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }

            return xamlType;
        }

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }

            global::Windows.UI.Xaml.Markup.IXamlType xamlType;

            if(_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
            {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByName(typeName);
            if(typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }

            if(xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }

            return xamlType;
        }

        public global::Windows.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }

            global::Windows.UI.Xaml.Markup.IXamlMember xamlMember;

            if(_xamlMembers.TryGetValue(longMemberName, out xamlMember))
            {
                return xamlMember;
            }

            xamlMember = CreateXamlMember(longMemberName);

            if(xamlMember != null)
            {
                _xamlMembers.Add(longMemberName, xamlMember);
            }
            
            return xamlMember;
        }

        private void InitTypeTables()
        {
            _typeNameTable = new string[11];

            _typeNameTable[0] = "Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl";
            _typeNameTable[1] = "Windows.UI.Xaml.Controls.UserControl";
            _typeNameTable[2] = "Microsoft.Graphics.Canvas.CanvasDevice";
            _typeNameTable[3] = "Object";
            _typeNameTable[4] = "Single";
            _typeNameTable[5] = "Boolean";
            _typeNameTable[6] = "Windows.UI.Color";
            _typeNameTable[7] = "System.ValueType";
            _typeNameTable[8] = "Windows.Foundation.Size";
            _typeNameTable[9] = "Cubemap.MainPage";
            _typeNameTable[10] = "Windows.UI.Xaml.Controls.Page";

            _typeTable = new global::System.Type[11];
            _typeTable[0] = typeof(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl);
            _typeTable[1] = typeof(global::Windows.UI.Xaml.Controls.UserControl);
            _typeTable[2] = typeof(global::Microsoft.Graphics.Canvas.CanvasDevice);
            _typeTable[3] = typeof(global::System.Object);
            _typeTable[4] = typeof(global::System.Single);
            _typeTable[5] = typeof(global::System.Boolean);
            _typeTable[6] = typeof(global::Windows.UI.Color);
            _typeTable[7] = typeof(global::System.ValueType);
            _typeTable[8] = typeof(global::Windows.Foundation.Size);
            _typeTable[9] = typeof(global::Cubemap.MainPage);
            _typeTable[10] = typeof(global::Windows.UI.Xaml.Controls.Page);
        }

        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if(0 == string.CompareOrdinal(_typeNameTable[i], typeName))
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable == null)
            {
                InitTypeTables();
            }
            for(int i=0; i<_typeTable.Length; i++)
            {
                if(type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        private object Activate_0_CanvasControl() { return new global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl(); }
        private object Activate_2_CanvasDevice() { return new global::Microsoft.Graphics.Canvas.CanvasDevice(); }
        private object Activate_9_MainPage() { return new global::Cubemap.MainPage(); }

        // Property Getters
        private object get_0_CanvasControl_Device(object instance) { return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).Device; }
        private object get_1_CanvasControl_Dpi(object instance) { return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).Dpi; }
        private object get_2_CanvasControl_UseSharedDevice(object instance) { return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).UseSharedDevice; }
        private void set_2_CanvasControl_UseSharedDevice(object instance, object Value) { ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).UseSharedDevice = (bool)Value; }
        private object get_3_CanvasControl_ForceSoftwareRenderer(object instance) { return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).ForceSoftwareRenderer; }
        private void set_3_CanvasControl_ForceSoftwareRenderer(object instance, object Value) { ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).ForceSoftwareRenderer = (bool)Value; }
        private object get_4_CanvasControl_DpiScale(object instance) { return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).DpiScale; }
        private void set_4_CanvasControl_DpiScale(object instance, object Value) { ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).DpiScale = (float)Value; }
        private object get_5_CanvasControl_CustomDevice(object instance) { return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).CustomDevice; }
        private void set_5_CanvasControl_CustomDevice(object instance, object Value) { ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).CustomDevice = (global::Microsoft.Graphics.Canvas.CanvasDevice)Value; }
        private object get_6_CanvasControl_ClearColor(object instance) { return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).ClearColor; }
        private void set_6_CanvasControl_ClearColor(object instance, object Value) { ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).ClearColor = (global::Windows.UI.Color)Value; }
        private object get_7_CanvasControl_ReadyToDraw(object instance) { return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).ReadyToDraw; }
        private object get_8_CanvasControl_Size(object instance) { return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).Size; }
        

        private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            global::Cubemap.Cubemap_XamlTypeInfo.XamlSystemBaseType xamlType = null;
            global::Cubemap.Cubemap_XamlTypeInfo.XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {

            case 0:   //  Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl
                userType = new global::Cubemap.Cubemap_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_0_CanvasControl;
                userType.AddMemberName("Device");
                userType.AddMemberName("Dpi");
                userType.AddMemberName("UseSharedDevice");
                userType.AddMemberName("ForceSoftwareRenderer");
                userType.AddMemberName("DpiScale");
                userType.AddMemberName("CustomDevice");
                userType.AddMemberName("ClearColor");
                userType.AddMemberName("ReadyToDraw");
                userType.AddMemberName("Size");
                xamlType = userType;
                break;

            case 1:   //  Windows.UI.Xaml.Controls.UserControl
                xamlType = new global::Cubemap.Cubemap_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 2:   //  Microsoft.Graphics.Canvas.CanvasDevice
                userType = new global::Cubemap.Cubemap_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_2_CanvasDevice;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 3:   //  Object
                xamlType = new global::Cubemap.Cubemap_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 4:   //  Single
                xamlType = new global::Cubemap.Cubemap_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 5:   //  Boolean
                xamlType = new global::Cubemap.Cubemap_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 6:   //  Windows.UI.Color
                userType = new global::Cubemap.Cubemap_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 7:   //  System.ValueType
                xamlType = new global::Cubemap.Cubemap_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 8:   //  Windows.Foundation.Size
                userType = new global::Cubemap.Cubemap_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 9:   //  Cubemap.MainPage
                userType = new global::Cubemap.Cubemap_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_9_MainPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 10:   //  Windows.UI.Xaml.Controls.Page
                xamlType = new global::Cubemap.Cubemap_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            }
            return xamlType;
        }

        private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            global::Cubemap.Cubemap_XamlTypeInfo.XamlMember xamlMember = null;

            switch (longMemberName)
            {
            case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl.Device":
                xamlMember = new global::Cubemap.Cubemap_XamlTypeInfo.XamlMember(this, "Device", "Microsoft.Graphics.Canvas.CanvasDevice");
                xamlMember.Getter = get_0_CanvasControl_Device;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl.Dpi":
                xamlMember = new global::Cubemap.Cubemap_XamlTypeInfo.XamlMember(this, "Dpi", "Single");
                xamlMember.Getter = get_1_CanvasControl_Dpi;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl.UseSharedDevice":
                xamlMember = new global::Cubemap.Cubemap_XamlTypeInfo.XamlMember(this, "UseSharedDevice", "Boolean");
                xamlMember.Getter = get_2_CanvasControl_UseSharedDevice;
                xamlMember.Setter = set_2_CanvasControl_UseSharedDevice;
                break;
            case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl.ForceSoftwareRenderer":
                xamlMember = new global::Cubemap.Cubemap_XamlTypeInfo.XamlMember(this, "ForceSoftwareRenderer", "Boolean");
                xamlMember.Getter = get_3_CanvasControl_ForceSoftwareRenderer;
                xamlMember.Setter = set_3_CanvasControl_ForceSoftwareRenderer;
                break;
            case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl.DpiScale":
                xamlMember = new global::Cubemap.Cubemap_XamlTypeInfo.XamlMember(this, "DpiScale", "Single");
                xamlMember.Getter = get_4_CanvasControl_DpiScale;
                xamlMember.Setter = set_4_CanvasControl_DpiScale;
                break;
            case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl.CustomDevice":
                xamlMember = new global::Cubemap.Cubemap_XamlTypeInfo.XamlMember(this, "CustomDevice", "Microsoft.Graphics.Canvas.CanvasDevice");
                xamlMember.Getter = get_5_CanvasControl_CustomDevice;
                xamlMember.Setter = set_5_CanvasControl_CustomDevice;
                break;
            case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl.ClearColor":
                xamlMember = new global::Cubemap.Cubemap_XamlTypeInfo.XamlMember(this, "ClearColor", "Windows.UI.Color");
                xamlMember.Getter = get_6_CanvasControl_ClearColor;
                xamlMember.Setter = set_6_CanvasControl_ClearColor;
                break;
            case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl.ReadyToDraw":
                xamlMember = new global::Cubemap.Cubemap_XamlTypeInfo.XamlMember(this, "ReadyToDraw", "Boolean");
                xamlMember.Getter = get_7_CanvasControl_ReadyToDraw;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl.Size":
                xamlMember = new global::Cubemap.Cubemap_XamlTypeInfo.XamlMember(this, "Size", "Windows.Foundation.Size");
                xamlMember.Getter = get_8_CanvasControl_Size;
                xamlMember.SetIsReadOnly();
                break;
            }
            return xamlMember;
        }

        private global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByName = new global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlType>();
        private global::System.Collections.Generic.Dictionary<global::System.Type, global::Windows.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByType = new global::System.Collections.Generic.Dictionary<global::System.Type, global::Windows.UI.Xaml.Markup.IXamlType>();
        private global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlMember> _xamlMembers = new global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlMember>();

    }
}

namespace Cubemap.Cubemap_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 14.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal class XamlSystemBaseType : global::Windows.UI.Xaml.Markup.IXamlType
    {
        string _fullName;
        global::System.Type _underlyingType;

        public XamlSystemBaseType(string fullName, global::System.Type underlyingType)
        {
            _fullName = fullName;
            _underlyingType = underlyingType;
        }

        public string FullName { get { return _fullName; } }

        public global::System.Type UnderlyingType
        {
            get
            {
                return _underlyingType;
            }
        }

        public virtual global::Windows.UI.Xaml.Markup.IXamlType BaseType
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual global::Windows.UI.Xaml.Markup.IXamlMember ContentProperty
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual global::Windows.UI.Xaml.Markup.IXamlMember GetMember(string name)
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

        public virtual global::Windows.UI.Xaml.Markup.IXamlType ItemType
        {
            get
            {
                throw new global::System.NotImplementedException();
            }
        }

        public virtual global::Windows.UI.Xaml.Markup.IXamlType KeyType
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

namespace Cubemap.Cubemap_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 14.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal sealed class XamlUserType : XamlSystemBaseType
    {
        global::Cubemap.Cubemap_XamlTypeInfo.XamlTypeInfoProvider _provider;
        global::Windows.UI.Xaml.Markup.IXamlType _baseType;
        bool _isArray;
        bool _isMarkupExtension;
        bool _isBindable;
        bool _isReturnTypeStub;
        bool _isLocalType;
        string _contentPropertyName;
        string _itemTypeName;
        string _keyTypeName;

        global::System.Collections.Generic.Dictionary<string, string> _memberNames;
        global::System.Collections.Generic.Dictionary<string, object> _enumValues;

        public XamlUserType(global::Cubemap.Cubemap_XamlTypeInfo.XamlTypeInfoProvider provider, string fullName, global::System.Type fullType, global::Windows.UI.Xaml.Markup.IXamlType baseType) :
            base(fullName, fullType)
        {
            _provider = provider;
            _baseType = baseType;
        }

        public sealed override global::Windows.UI.Xaml.Markup.IXamlType BaseType
        {
            get
            {
                return _baseType;
            }
        }

        public sealed override bool IsArray
        {
            get
            {
                return _isArray;
            }
        }

        public sealed override bool IsCollection
        {
            get
            {
                return CollectionAdd != null;
            }
        }

        public sealed override bool IsConstructible
        {
            get
            {
                return Activator != null;
            }
        }

        public sealed override bool IsDictionary
        {
            get
            {
                return DictionaryAdd != null;
            }
        }

        public sealed override bool IsMarkupExtension
        {
            get
            {
                return _isMarkupExtension;
            }
        }

        public sealed override bool IsBindable
        {
            get
            {
                return _isBindable;
            }
        }

        public sealed override bool IsReturnTypeStub
        {
            get
            {
                return _isReturnTypeStub;
            }
        }

        public sealed override bool IsLocalType
        {
            get
            {
                return _isLocalType;
            }
        }

        public sealed override global::Windows.UI.Xaml.Markup.IXamlMember ContentProperty
        {
            get
            {
                return _provider.GetMemberByLongName(_contentPropertyName);
            }
        }

        public sealed override global::Windows.UI.Xaml.Markup.IXamlType ItemType
        {
            get
            {
                return _provider.GetXamlTypeByName(_itemTypeName);
            }
        }

        public sealed override global::Windows.UI.Xaml.Markup.IXamlType KeyType
        {
            get
            {
                return _provider.GetXamlTypeByName(_keyTypeName);
            }
        }

        public sealed override global::Windows.UI.Xaml.Markup.IXamlMember GetMember(string name)
        {
            if (_memberNames == null) { return null; }

            string longName;
            if (_memberNames.TryGetValue(name, out longName)) { return _provider.GetMemberByLongName(longName); }

            return null;
        }

        public sealed override object ActivateInstance()
        {
            return Activator();
        }

        public sealed override void AddToMap(object instance, object key, object item)
        {
            DictionaryAdd(instance, key, item);
        }

        public sealed override void AddToVector(object instance, object item)
        {
            CollectionAdd(instance, item);
        }

        public sealed override void RunInitializer()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(UnderlyingType.TypeHandle);
        }

        public sealed override object CreateFromString(string input)
        {
            if (_enumValues != null)
            {
                int value = 0;
                foreach (string item in input.Split(',')) 
                {
                    object enumValue;
                    int itemValue = 0;

                    try
                    {
                        if (_enumValues.TryGetValue(item.Trim(), out enumValue))
                        {
                            itemValue = global::System.Convert.ToInt32(enumValue);
                        }
                        else
                        {
                            // check if it is int value and not named value
                            // this is needed because Convert.ToInt32 accepts chars too
                            try
                            {
                                itemValue = System.Convert.ToInt32(item.Trim()); 
                            }
                            catch (System.FormatException)
                            {
                                //Lets do case insensitive search at this point
                                foreach (string key in _enumValues.Keys)
                                {
                                    if (global::System.String.Compare(item.Trim(), key, global::System.StringComparison.OrdinalIgnoreCase) == 0 && _enumValues.TryGetValue(key.Trim(), out enumValue))
                                    {
                                        itemValue = global::System.Convert.ToInt32(enumValue);
                                        break;
                                    }
                                }
                            }
                        }

                        value |= itemValue;
                    }
                    catch (System.FormatException)
                    {
                        throw new global::System.ArgumentException(input, this.FullName);
                    }
                }

                return value;
            }

            throw new global::System.ArgumentException(input, this.FullName);
        }

        public Activator Activator
        {
            get;
            set;
        }

        public AddToCollection CollectionAdd
        {
            get;
            set;
        }

        public AddToDictionary DictionaryAdd
        {
            get;
            set;
        }

        public void SetContentPropertyName(string contentPropertyName)
        {
            _contentPropertyName = contentPropertyName;
        }

        public void SetIsArray()
        {
            _isArray = true;
        }

        public void SetIsMarkupExtension()
        {
            _isMarkupExtension = true;
        }

        public void SetIsBindable()
        {
            _isBindable = true;
        }

        public void SetIsReturnTypeStub()
        {
            _isReturnTypeStub = true;
        }

        public void SetIsLocalType()
        {
            _isLocalType = true;
        }

        public void SetItemTypeName(string itemTypeName)
        {
            _itemTypeName = itemTypeName;
        }

        public void SetKeyTypeName(string keyTypeName)
        {
            _keyTypeName = keyTypeName;
        }

        public void AddMemberName(string shortName)
        {
            if (_memberNames == null)
            {
                _memberNames = new global::System.Collections.Generic.Dictionary<string, string>();
            }

            _memberNames.Add(shortName, FullName + "." + shortName);
        }

        public void AddEnumValue(string name, object value)
        {
            if (_enumValues == null)
            {
                _enumValues = new global::System.Collections.Generic.Dictionary<string, object>();
            }

            _enumValues.Add(name, value);
        }
    }
}

namespace Cubemap.Cubemap_XamlTypeInfo
{
    internal delegate object Activator();
    internal delegate void AddToCollection(object instance, object item);
    internal delegate void AddToDictionary(object instance, object key, object item);
    internal delegate object Getter(object instance);
    internal delegate void Setter(object instance, object value);
}

namespace Cubemap.Cubemap_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 14.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal class XamlMember : global::Windows.UI.Xaml.Markup.IXamlMember
    {
        global::Cubemap.Cubemap_XamlTypeInfo.XamlTypeInfoProvider _provider;
        string _name;
        bool _isReadOnly;
        string _typeName;

        public XamlMember(global::Cubemap.Cubemap_XamlTypeInfo.XamlTypeInfoProvider provider, string name, string typeName)
        {
            _name = name;
            _typeName = typeName;
            _provider = provider;
        }

        public string Name { get { return _name; } }

        public global::Windows.UI.Xaml.Markup.IXamlType Type
        {
            get { return _provider.GetXamlTypeByName(_typeName); }
        }

        public global::Windows.UI.Xaml.Markup.IXamlType TargetType
        {
            get { return null; }
        }

        public bool IsAttachable { get { return false; } }

        public bool IsDependencyProperty { get { return false; } }

        public void SetIsReadOnly()
        {
            _isReadOnly = true;
        }

        public bool IsReadOnly { get { return _isReadOnly; } }

        public Getter Getter { get; set; }

        public object GetValue(object instance)
        {
            if (Getter != null)
                return Getter(instance);
            else
                throw new global::System.InvalidOperationException("GetValue");
        }

        public Setter Setter { get; set; }

        public void SetValue(object instance, object value)
        {
            if (Setter != null)
                Setter(instance, value);
            else
                throw new global::System.InvalidOperationException("SetValue");
        }
    }
}
