#pragma warning disable 1591

namespace WELNOTIA.App
{
    /// <summary>
    /// The App side of the generated XAML metadata: the XAML framework asks the application object for the XAML
    /// types of this assembly, and the answers come from one XamlTypeInfoProvider, made on the first request.
    /// </summary>
    public partial class App : global::Windows.UI.Xaml.Markup.IXamlMetadataProvider
    {
        private global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlTypeInfoProvider _provider;

        /// <summary>
        /// GetXamlType(Type)
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlType(global::System.Type type)
        {
            if(_provider == null)
            {
                _provider = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByType(type);
        }

        /// <summary>
        /// GetXamlType(String)
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlType(string fullName)
        {
            if(_provider == null)
            {
                _provider = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByName(fullName);
        }

        /// <summary>
        /// GetXmlnsDefinitions()
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Windows.UI.Xaml.Markup.XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return new global::Windows.UI.Xaml.Markup.XmlnsDefinition[0];
        }
    }
}

namespace WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        // The three caches read and written by GetXamlTypeByType, GetXamlTypeByName and GetMemberByLongName.
        private global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlType>
                _xamlTypeCacheByName = new global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlType>();

        private global::System.Collections.Generic.Dictionary<global::System.Type, global::Windows.UI.Xaml.Markup.IXamlType>
                _xamlTypeCacheByType = new global::System.Collections.Generic.Dictionary<global::System.Type, global::Windows.UI.Xaml.Markup.IXamlType>();

        private global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlMember>
                _xamlMembers = new global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlMember>();

        /// <summary>
        /// Activators for the entries from 80 on; as above, an entry without one (a type with no public
        /// parameterless constructor) is not constructible.
        /// </summary>
        object Activate_80_FavoritesViewModel() { return new global::WELNOTIA.App.ViewModel.FavoritesViewModel(); }
        object Activate_81_SyncPage() { return new global::WELNOTIA.App.SyncPage(); }
        object Activate_82_VIPWebPage() { return new global::WELNOTIA.App.VIPWebPage(); }
        object Activate_83_VodCategoryViewModel() { return new global::WELNOTIA.App.ViewModel.VodCategoryViewModel(); }
        object Activate_84_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.RecommendGroupViewModel>(); }
        object Activate_85_Collection() { return new global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.RecommendGroupViewModel>(); }
        object Activate_87_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.LiveEventViewModel>(); }
        object Activate_88_Collection() { return new global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.LiveEventViewModel>(); }
        object Activate_91_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.DimensionViewModel>(); }
        object Activate_92_Collection() { return new global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.DimensionViewModel>(); }
        object Activate_96_FilterDimensionContainer() { return new global::WELNOTIA.App.Controls.FilterDimensionContainer(); }
        object Activate_97_CMSGroupContainer() { return new global::WELNOTIA.App.Controls.CMSGroupContainer(); }
        object Activate_100_VodCategoryPage() { return new global::WELNOTIA.App.VodCategoryPage(); }
        object Activate_101_HomePageViewModel() { return new global::WELNOTIA.App.ViewModel.HomePageViewModel(); }
        object Activate_102_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.CategoryItemViewModel>(); }
        object Activate_103_Collection() { return new global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.CategoryItemViewModel>(); }
        object Activate_105_PreviewSyncViewModel() { return new global::WELNOTIA.App.ViewModel.PreviewSyncViewModel(); }
        object Activate_106_AccountViewModel() { return new global::WELNOTIA.App.ViewModel.AccountViewModel(); }
        object Activate_107_MainPage() { return new global::WELNOTIA.App.MainPage(); }
        object Activate_108_Flip() { return new global::WELNOTIA.App.Controls.Flip(); }
        object Activate_109_StringFormatConverter() { return new global::WELNOTIA.App.Converter.StringFormatConverter(); }
        object Activate_110_BooleanToVisibilityConverter() { return new global::WELNOTIA.App.Converter.BooleanToVisibilityConverter(); }
        object Activate_111_LiveEventStateConverter() { return new global::WELNOTIA.App.Converter.LiveEventStateConverter(); }
        object Activate_112_MediaElementStateToIntConverter() { return new global::WELNOTIA.App.Converter.MediaElementStateToIntConverter(); }
        object Activate_113_TimeSpanToIntConverter() { return new global::WELNOTIA.App.Converter.TimeSpanToIntConverter(); }
        object Activate_114_DurationToIntConverter() { return new global::WELNOTIA.App.Converter.DurationToIntConverter(); }
        object Activate_115_DoubleToPercentageConverter() { return new global::WELNOTIA.App.Converter.DoubleToPercentageConverter(); }
        object Activate_116_SyncItemPosToStringConverter() { return new global::WELNOTIA.App.Converter.SyncItemPosToStringConverter(); }
        object Activate_117_WebPage() { return new global::WELNOTIA.App.WebPage(); }

        /// <summary>
        /// Each VectorAdd_N adds one item to an instance of the collection type at index N, through its
        /// ICollection&lt;T&gt; side; it is that entry's CollectionAdd.
        /// </summary>
        void VectorAdd_9_BehaviorCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.DependencyObject>)instance;
            var newItem = (global::Windows.UI.Xaml.DependencyObject)item;
            collection.Add(newItem);
        }
        void VectorAdd_18_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.VodVideoGroupViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.VodVideoGroupViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_19_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.VodVideoGroupViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.VodVideoGroupViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_21_List(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.VodVideoViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.VodVideoViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_25_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.PlayInfoViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.PlayInfoViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_26_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.PlayInfoViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.PlayInfoViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_30_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.VodVideoViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.VodVideoViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_31_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.VodVideoViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.VodVideoViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_33_ActionCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.DependencyObject>)instance;
            var newItem = (global::Windows.UI.Xaml.DependencyObject)item;
            collection.Add(newItem);
        }
        void VectorAdd_43_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.RecommendViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.RecommendViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_44_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.RecommendViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.RecommendViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_47_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.LiveRecommendViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.LiveRecommendViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_48_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.LiveRecommendViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.LiveRecommendViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_51_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.LiveChannelViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.LiveChannelViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_52_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.LiveChannelViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.LiveChannelViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_66_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::System.String>)instance;
            var newItem = (global::System.String)item;
            collection.Add(newItem);
        }
        void VectorAdd_67_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::System.String>)instance;
            var newItem = (global::System.String)item;
            collection.Add(newItem);
        }
        void VectorAdd_68_SearchResultCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.VodChannelItemViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.VodChannelItemViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_69_ValidateBindableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.VodChannelItemViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.VodChannelItemViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_70_BindableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.VodChannelItemViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.VodChannelItemViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_71_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.VodChannelItemViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.VodChannelItemViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_72_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.VodChannelItemViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.VodChannelItemViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_77_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.SyncItemViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.SyncItemViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_78_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.SyncItemViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.SyncItemViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_84_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.RecommendGroupViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.RecommendGroupViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_85_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.RecommendGroupViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.RecommendGroupViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_87_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.LiveEventViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.LiveEventViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_88_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.LiveEventViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.LiveEventViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_90_VodChannelCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.VodChannelItemViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.VodChannelItemViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_91_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.DimensionViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.DimensionViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_92_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.DimensionViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.DimensionViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_102_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.CategoryItemViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.CategoryItemViewModel)item;
            collection.Add(newItem);
        }
        void VectorAdd_103_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::WELNOTIA.App.ViewModel.CategoryItemViewModel>)instance;
            var newItem = (global::WELNOTIA.App.ViewModel.CategoryItemViewModel)item;
            collection.Add(newItem);
        }

        /// <summary>
        /// Builds the XAML type of table entry typeIndex. Types that the XAML framework knows itself (its own
        /// types and the built-in ones) get a XamlSystemBaseType, which only carries the name and the type. The
        /// others get a XamlUserType with their base type, activator, collection adder, members and enum values.
        /// Looking up a base type by name caches it on the way.
        /// </summary>
        private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType xamlType = null;
            global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {

            case 0:   //  Windows.UI.Color
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.AddMemberName("A");
                userType.AddMemberName("B");
                userType.AddMemberName("G");
                userType.AddMemberName("R");
                xamlType = userType;
                break;

            case 1:   //  System.ValueType
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 2:   //  Object
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 3:   //  Byte
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 4:   //  WELNOTIA.App.AboutUs
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_4_AboutUs;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 5:   //  Windows.UI.Xaml.Controls.Page
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 6:   //  Windows.UI.Xaml.Controls.UserControl
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 7:   //  WELNOTIA.App.BackupFile
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_7_BackupFile;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 8:   //  Microsoft.Xaml.Interactivity.Interaction
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.AddMemberName("Behaviors");
                xamlType = userType;
                break;

            case 9:   //  Microsoft.Xaml.Interactivity.BehaviorCollection
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObjectCollection"));
                userType.Activator = Activate_9_BehaviorCollection;
                userType.CollectionAdd = VectorAdd_9_BehaviorCollection;
                xamlType = userType;
                break;

            case 10:   //  Windows.UI.Xaml.DependencyObjectCollection
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 11:   //  Windows.UI.Xaml.DependencyObject
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 12:   //  WELNOTIA.App.ViewModel.VodChannelDetailViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.ValidateBindableBase"));
                userType.Activator = Activate_12_VodChannelDetailViewModel;
                userType.AddMemberName("IsLoading");
                userType.AddMemberName("Tips");
                userType.AddMemberName("Title");
                userType.AddMemberName("Description");
                userType.AddMemberName("Director");
                userType.AddMemberName("Actor");
                userType.AddMemberName("Year");
                userType.AddMemberName("IsVIPChannel");
                userType.AddMemberName("IsGroup");
                userType.AddMemberName("IsGrid");
                userType.AddMemberName("CurrentVideo");
                userType.AddMemberName("Groups");
                userType.AddMemberName("Videos");
                userType.AddMemberName("AddRecentCommand");
                userType.AddMemberName("AddFavoriteCommand");
                userType.AddMemberName("LoadCommand");
                userType.AddMemberName("NextVideoCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 13:   //  WELNOTIA.App.Common.ValidateBindableBase
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.BindableBase"));
                userType.Activator = Activate_13_ValidateBindableBase;
                userType.AddMemberName("HasErrors");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 14:   //  WELNOTIA.App.Common.BindableBase
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 15:   //  Boolean
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 16:   //  String
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 17:   //  WELNOTIA.App.ViewModel.VodVideoViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.ValidateBindableBase"));
                userType.AddMemberName("IsLoading");
                userType.AddMemberName("Tips");
                userType.AddMemberName("Title");
                userType.AddMemberName("Date");
                userType.AddMemberName("ID");
                userType.AddMemberName("ScreenShort");
                userType.AddMemberName("PlayInfos");
                userType.AddMemberName("CurrentPlayerInfo");
                userType.AddMemberName("IsDownload");
                userType.AddMemberName("CurrentPosition");
                userType.AddMemberName("AllowPlay");
                userType.AddMemberName("LoadCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 18:   //  System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.VodVideoGroupViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.VodVideoGroupViewModel>"));
                userType.Activator = Activate_18_ObservableCollection;
                userType.CollectionAdd = VectorAdd_18_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 19:   //  System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.VodVideoGroupViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_19_Collection;
                userType.CollectionAdd = VectorAdd_19_Collection;
                xamlType = userType;
                break;

            case 20:   //  WELNOTIA.App.ViewModel.VodVideoGroupViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.BindableBase"));
                userType.AddMemberName("Title");
                userType.AddMemberName("Videos");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 21:   //  System.Collections.Generic.List`1<WELNOTIA.App.ViewModel.VodVideoViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_21_List;
                userType.CollectionAdd = VectorAdd_21_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 22:   //  System.DateTime
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 23:   //  Int32
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 24:   //  System.Uri
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 25:   //  System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.PlayInfoViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.PlayInfoViewModel>"));
                userType.Activator = Activate_25_ObservableCollection;
                userType.CollectionAdd = VectorAdd_25_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 26:   //  System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.PlayInfoViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_26_Collection;
                userType.CollectionAdd = VectorAdd_26_Collection;
                xamlType = userType;
                break;

            case 27:   //  WELNOTIA.App.ViewModel.PlayInfoViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.BindableBase"));
                userType.AddMemberName("IsLocal");
                userType.AddMemberName("Title");
                userType.AddMemberName("Location");
                userType.AddMemberName("Ft");
                userType.AddMemberName("Expiration");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 28:   //  TimeSpan
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 29:   //  System.Windows.Input.ICommand
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 30:   //  System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.VodVideoViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.VodVideoViewModel>"));
                userType.Activator = Activate_30_ObservableCollection;
                userType.CollectionAdd = VectorAdd_30_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 31:   //  System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.VodVideoViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_31_Collection;
                userType.CollectionAdd = VectorAdd_31_Collection;
                xamlType = userType;
                break;

            case 32:   //  Microsoft.Xaml.Interactions.Core.EventTriggerBehavior
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_32_EventTriggerBehavior;
                userType.SetContentPropertyName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.Actions");
                userType.AddMemberName("Actions");
                userType.AddMemberName("EventName");
                userType.AddMemberName("SourceObject");
                userType.AddMemberName("AssociatedObject");
                xamlType = userType;
                break;

            case 33:   //  Microsoft.Xaml.Interactivity.ActionCollection
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObjectCollection"));
                userType.Activator = Activate_33_ActionCollection;
                userType.CollectionAdd = VectorAdd_33_ActionCollection;
                xamlType = userType;
                break;

            case 34:   //  Microsoft.Xaml.Interactions.Core.InvokeCommandAction
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_34_InvokeCommandAction;
                userType.AddMemberName("Command");
                userType.AddMemberName("CommandParameter");
                userType.AddMemberName("InputConverter");
                userType.AddMemberName("InputConverterParameter");
                userType.AddMemberName("InputConverterLanguage");
                xamlType = userType;
                break;

            case 35:   //  Windows.UI.Xaml.Data.IValueConverter
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 36:   //  Microsoft.Xaml.Interactions.Core.DataTriggerBehavior
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_36_DataTriggerBehavior;
                userType.SetContentPropertyName("Microsoft.Xaml.Interactions.Core.DataTriggerBehavior.Actions");
                userType.AddMemberName("Actions");
                userType.AddMemberName("Binding");
                userType.AddMemberName("Value");
                userType.AddMemberName("ComparisonCondition");
                userType.AddMemberName("AssociatedObject");
                xamlType = userType;
                break;

            case 37:   //  Microsoft.Xaml.Interactions.Core.ComparisonConditionType
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Equal", global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType.Equal);
                userType.AddEnumValue("NotEqual", global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType.NotEqual);
                userType.AddEnumValue("LessThan", global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType.LessThan);
                userType.AddEnumValue("LessThanOrEqual", global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType.LessThanOrEqual);
                userType.AddEnumValue("GreaterThan", global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType.GreaterThan);
                userType.AddEnumValue("GreaterThanOrEqual", global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType.GreaterThanOrEqual);
                xamlType = userType;
                break;

            case 38:   //  System.Enum
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 39:   //  Microsoft.Xaml.Interactions.Core.ChangePropertyAction
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_39_ChangePropertyAction;
                userType.AddMemberName("PropertyName");
                userType.AddMemberName("Value");
                userType.AddMemberName("TargetObject");
                xamlType = userType;
                break;

            case 40:   //  Microsoft.Xaml.Interactions.Core.CallMethodAction
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_40_CallMethodAction;
                userType.AddMemberName("TargetObject");
                userType.AddMemberName("MethodName");
                xamlType = userType;
                break;

            case 41:   //  WELNOTIA.App.HalfScreenVodPage
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_41_HalfScreenVodPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 42:   //  WELNOTIA.App.ViewModel.LiveCategoryViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.ValidateBindableBase"));
                userType.Activator = Activate_42_LiveCategoryViewModel;
                userType.AddMemberName("SlideItems");
                userType.AddMemberName("Recommends");
                userType.AddMemberName("GameEvents");
                userType.AddMemberName("SportEvents");
                userType.AddMemberName("LocalTV");
                userType.AddMemberName("SatelliteTV");
                userType.AddMemberName("IsLoading");
                userType.AddMemberName("Tips");
                userType.AddMemberName("Title");
                userType.AddMemberName("AutoLoadCommand");
                userType.AddMemberName("RefreshCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 43:   //  System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.RecommendViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.RecommendViewModel>"));
                userType.Activator = Activate_43_ObservableCollection;
                userType.CollectionAdd = VectorAdd_43_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 44:   //  System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.RecommendViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_44_Collection;
                userType.CollectionAdd = VectorAdd_44_Collection;
                xamlType = userType;
                break;

            case 45:   //  WELNOTIA.App.ViewModel.RecommendViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.BindableBase"));
                userType.AddMemberName("ImageAspectRatio");
                userType.AddMemberName("IsShowOverlap");
                userType.AddMemberName("Overlap");
                userType.AddMemberName("IsShowSubtitle");
                userType.AddMemberName("Subtitle");
                userType.AddMemberName("IsTitleWrap");
                userType.AddMemberName("Title");
                userType.AddMemberName("Image");
                userType.AddMemberName("NavCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 46:   //  Double
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 47:   //  System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.LiveRecommendViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.LiveRecommendViewModel>"));
                userType.Activator = Activate_47_ObservableCollection;
                userType.CollectionAdd = VectorAdd_47_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 48:   //  System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.LiveRecommendViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_48_Collection;
                userType.CollectionAdd = VectorAdd_48_Collection;
                xamlType = userType;
                break;

            case 49:   //  WELNOTIA.App.ViewModel.LiveRecommendViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.BindableBase"));
                userType.AddMemberName("ScreenShort");
                userType.AddMemberName("Icon");
                userType.AddMemberName("Title");
                userType.AddMemberName("BeginTime");
                userType.AddMemberName("EndTime");
                userType.AddMemberName("NavCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 50:   //  System.Collections.Generic.IEnumerable`1<System.Linq.IGrouping`2<System.DateTime, WELNOTIA.App.ViewModel.LiveEventViewModel>>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, null);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 51:   //  System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.LiveChannelViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.LiveChannelViewModel>"));
                userType.Activator = Activate_51_ObservableCollection;
                userType.CollectionAdd = VectorAdd_51_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 52:   //  System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.LiveChannelViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_52_Collection;
                userType.CollectionAdd = VectorAdd_52_Collection;
                xamlType = userType;
                break;

            case 53:   //  WELNOTIA.App.ViewModel.LiveChannelViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.BindableBase"));
                userType.AddMemberName("Title");
                userType.AddMemberName("CurrentPlay");
                userType.AddMemberName("NextPlay");
                userType.AddMemberName("Icon");
                userType.AddMemberName("ScreenShort");
                userType.AddMemberName("NavCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 54:   //  WELNOTIA.App.Controls.Slider
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_54_Slider;
                userType.AddMemberName("Items");
                userType.AddMemberName("ContentTemplate");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 55:   //  Windows.UI.Xaml.Controls.Control
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 56:   //  Windows.UI.Xaml.DataTemplate
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 57:   //  WELNOTIA.App.Controls.KeepRatioImage
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_57_KeepRatioImage;
                userType.AddMemberName("Source");
                userType.AddMemberName("AspectRatio");
                userType.AddMemberName("Baseline");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 58:   //  Windows.UI.Xaml.Media.ImageSource
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 59:   //  WELNOTIA.App.Controls.KeepRatioImage.Baselines
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Width", global::WELNOTIA.App.Controls.KeepRatioImage.Baselines.Width);
                userType.AddEnumValue("Hight", global::WELNOTIA.App.Controls.KeepRatioImage.Baselines.Hight);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 60:   //  WELNOTIA.App.Controls.TiltEffectContainer
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_60_TiltEffectContainer;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 61:   //  Windows.UI.Xaml.Controls.ContentControl
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 62:   //  WELNOTIA.App.LiveCategoryPage
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_62_LiveCategoryPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 63:   //  WELNOTIA.App.ViewModel.LoginRegViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.ValidateBindableBase"));
                userType.Activator = Activate_63_LoginRegViewModel;
                userType.AddMemberName("LoginAccount");
                userType.AddMemberName("LoginPassword");
                userType.AddMemberName("IsEmailAccount");
                userType.AddMemberName("RegAccount");
                userType.AddMemberName("RegPassword");
                userType.AddMemberName("RegConfirmPassword");
                userType.AddMemberName("IsLoading");
                userType.AddMemberName("Tips");
                userType.AddMemberName("LoginCommand");
                userType.AddMemberName("RegCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 64:   //  WELNOTIA.App.LoginRegPage
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_64_LoginRegPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 65:   //  WELNOTIA.App.ViewModel.SearchViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.ValidateBindableBase"));
                userType.Activator = Activate_65_SearchViewModel;
                userType.AddMemberName("Keyword");
                userType.AddMemberName("IsLoading");
                userType.AddMemberName("SearchRecordTips");
                userType.AddMemberName("HotKeyTips");
                userType.AddMemberName("SearchRecords");
                userType.AddMemberName("HotKeywords");
                userType.AddMemberName("PositiveFilms");
                userType.AddMemberName("NonPositiveFilms");
                userType.AddMemberName("IsShowResult");
                userType.AddMemberName("AutoLoadCommand");
                userType.AddMemberName("RefreshCommand");
                userType.AddMemberName("CleanRecordCommand");
                userType.AddMemberName("SearchCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 66:   //  System.Collections.ObjectModel.ObservableCollection`1<String>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<String>"));
                userType.Activator = Activate_66_ObservableCollection;
                userType.CollectionAdd = VectorAdd_66_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 67:   //  System.Collections.ObjectModel.Collection`1<String>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_67_Collection;
                userType.CollectionAdd = VectorAdd_67_Collection;
                xamlType = userType;
                break;

            case 68:   //  WELNOTIA.App.ViewModel.SearchResultCollection
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.ValidateBindableCollection`1<WELNOTIA.App.ViewModel.VodChannelItemViewModel>"));
                userType.CollectionAdd = VectorAdd_68_SearchResultCollection;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 69:   //  WELNOTIA.App.Common.ValidateBindableCollection`1<WELNOTIA.App.ViewModel.VodChannelItemViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.BindableCollection`1<WELNOTIA.App.ViewModel.VodChannelItemViewModel>"));
                userType.Activator = Activate_69_ValidateBindableCollection;
                userType.CollectionAdd = VectorAdd_69_ValidateBindableCollection;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 70:   //  WELNOTIA.App.Common.BindableCollection`1<WELNOTIA.App.ViewModel.VodChannelItemViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.VodChannelItemViewModel>"));
                userType.Activator = Activate_70_BindableCollection;
                userType.CollectionAdd = VectorAdd_70_BindableCollection;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 71:   //  System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.VodChannelItemViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.VodChannelItemViewModel>"));
                userType.Activator = Activate_71_ObservableCollection;
                userType.CollectionAdd = VectorAdd_71_ObservableCollection;
                xamlType = userType;
                break;

            case 72:   //  System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.VodChannelItemViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_72_Collection;
                userType.CollectionAdd = VectorAdd_72_Collection;
                xamlType = userType;
                break;

            case 73:   //  WELNOTIA.App.ViewModel.VodChannelItemViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.BindableBase"));
                userType.AddMemberName("Title");
                userType.AddMemberName("Duration");
                userType.AddMemberName("Poster");
                userType.AddMemberName("ScreenShort");
                userType.AddMemberName("NavCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 74:   //  WELNOTIA.App.SearchPage
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_74_SearchPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 75:   //  WELNOTIA.App.ViewModel.RecentsViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.ViewModel.SyncViewModel"));
                userType.Activator = Activate_75_RecentsViewModel;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 76:   //  WELNOTIA.App.ViewModel.SyncViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.ValidateBindableBase"));
                userType.AddMemberName("SyncItems");
                userType.AddMemberName("IsLoading");
                userType.AddMemberName("Tips");
                userType.AddMemberName("LoadCommand");
                userType.AddMemberName("DeleteCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 77:   //  System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.SyncItemViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.SyncItemViewModel>"));
                userType.Activator = Activate_77_ObservableCollection;
                userType.CollectionAdd = VectorAdd_77_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 78:   //  System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.SyncItemViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_78_Collection;
                userType.CollectionAdd = VectorAdd_78_Collection;
                xamlType = userType;
                break;

            case 79:   //  WELNOTIA.App.ViewModel.SyncItemViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.BindableBase"));
                userType.AddMemberName("Title");
                userType.AddMemberName("ModifyTime");
                userType.AddMemberName("Position");
                userType.AddMemberName("Duration");
                userType.AddMemberName("ChannelID");
                userType.AddMemberName("VideoID");
                userType.AddMemberName("NavCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 80:   //  WELNOTIA.App.ViewModel.FavoritesViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.ViewModel.SyncViewModel"));
                userType.Activator = Activate_80_FavoritesViewModel;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 81:   //  WELNOTIA.App.SyncPage
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_81_SyncPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 82:   //  WELNOTIA.App.VIPWebPage
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_82_VIPWebPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 83:   //  WELNOTIA.App.ViewModel.VodCategoryViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.ValidateBindableBase"));
                userType.Activator = Activate_83_VodCategoryViewModel;
                userType.AddMemberName("Title");
                userType.AddMemberName("SlideItems");
                userType.AddMemberName("RecommendGroups");
                userType.AddMemberName("LiveEvents");
                userType.AddMemberName("VodChannels");
                userType.AddMemberName("FilterDimensions");
                userType.AddMemberName("IsLoading");
                userType.AddMemberName("IsShortVideo");
                userType.AddMemberName("Tips");
                userType.AddMemberName("AutoLoadCommand");
                userType.AddMemberName("RefreshCommand");
                userType.AddMemberName("SetFilterCommand");
                userType.AddMemberName("ResetFilterCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 84:   //  System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.RecommendGroupViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.RecommendGroupViewModel>"));
                userType.Activator = Activate_84_ObservableCollection;
                userType.CollectionAdd = VectorAdd_84_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 85:   //  System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.RecommendGroupViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_85_Collection;
                userType.CollectionAdd = VectorAdd_85_Collection;
                xamlType = userType;
                break;

            case 86:   //  WELNOTIA.App.ViewModel.RecommendGroupViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.BindableBase"));
                userType.AddMemberName("ColumnNum");
                userType.AddMemberName("Title");
                userType.AddMemberName("IsShowBanner");
                userType.AddMemberName("WideBanner");
                userType.AddMemberName("NarrowBanner");
                userType.AddMemberName("IsShowHeaderLink");
                userType.AddMemberName("RecommendList");
                userType.AddMemberName("HeaderNavCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 87:   //  System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.LiveEventViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.LiveEventViewModel>"));
                userType.Activator = Activate_87_ObservableCollection;
                userType.CollectionAdd = VectorAdd_87_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 88:   //  System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.LiveEventViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_88_Collection;
                userType.CollectionAdd = VectorAdd_88_Collection;
                xamlType = userType;
                break;

            case 89:   //  WELNOTIA.App.ViewModel.LiveEventViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.BindableBase"));
                userType.AddMemberName("Icon");
                userType.AddMemberName("Title");
                userType.AddMemberName("BeginTime");
                userType.AddMemberName("EndTime");
                userType.AddMemberName("NavCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 90:   //  WELNOTIA.App.ViewModel.VodChannelCollection
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.ValidateBindableCollection`1<WELNOTIA.App.ViewModel.VodChannelItemViewModel>"));
                userType.CollectionAdd = VectorAdd_90_VodChannelCollection;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 91:   //  System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.DimensionViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.DimensionViewModel>"));
                userType.Activator = Activate_91_ObservableCollection;
                userType.CollectionAdd = VectorAdd_91_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 92:   //  System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.DimensionViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_92_Collection;
                userType.CollectionAdd = VectorAdd_92_Collection;
                xamlType = userType;
                break;

            case 93:   //  WELNOTIA.App.ViewModel.DimensionViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.BindableBase"));
                userType.AddMemberName("Dimension");
                userType.AddMemberName("SelectedTag");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 94:   //  WELNOTIA.Filter.Dimension
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 95:   //  WELNOTIA.Filter.Tag
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 96:   //  WELNOTIA.App.Controls.FilterDimensionContainer
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_96_FilterDimensionContainer;
                userType.AddMemberName("Dimension");
                userType.AddMemberName("SelectedTag");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 97:   //  WELNOTIA.App.Controls.CMSGroupContainer
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_97_CMSGroupContainer;
                userType.AddMemberName("HeaderBackground");
                userType.AddMemberName("Items");
                userType.AddMemberName("HeaderText");
                userType.AddMemberName("BannerVisibility");
                userType.AddMemberName("ColumnNumber");
                userType.AddMemberName("ItemTemplate");
                userType.AddMemberName("IsHeaderClickEnable");
                userType.AddMemberName("HeaderVisibility");
                userType.AddMemberName("WideBannerItemTemplate");
                userType.AddMemberName("WideBannerItem");
                userType.AddMemberName("NarrowBannerItemTemplate");
                userType.AddMemberName("NarrowBannerItem");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 98:   //  Windows.UI.Xaml.Media.Brush
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 99:   //  Windows.UI.Xaml.Visibility
                xamlType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 100:   //  WELNOTIA.App.VodCategoryPage
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_100_VodCategoryPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 101:   //  WELNOTIA.App.ViewModel.HomePageViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.ValidateBindableBase"));
                userType.Activator = Activate_101_HomePageViewModel;
                userType.AddMemberName("SlideItems");
                userType.AddMemberName("RecommendGroups");
                userType.AddMemberName("Categories");
                userType.AddMemberName("IsLoading");
                userType.AddMemberName("Tips");
                userType.AddMemberName("AutoLoadCommand");
                userType.AddMemberName("RefreshCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 102:   //  System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.CategoryItemViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.CategoryItemViewModel>"));
                userType.Activator = Activate_102_ObservableCollection;
                userType.CollectionAdd = VectorAdd_102_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 103:   //  System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.CategoryItemViewModel>
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_103_Collection;
                userType.CollectionAdd = VectorAdd_103_Collection;
                xamlType = userType;
                break;

            case 104:   //  WELNOTIA.App.ViewModel.CategoryItemViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.BindableBase"));
                userType.AddMemberName("ID");
                userType.AddMemberName("Title");
                userType.AddMemberName("Icon");
                userType.AddMemberName("NavCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 105:   //  WELNOTIA.App.ViewModel.PreviewSyncViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.ValidateBindableBase"));
                userType.Activator = Activate_105_PreviewSyncViewModel;
                userType.AddMemberName("IsMoreFavorite");
                userType.AddMemberName("IsMoreRecent");
                userType.AddMemberName("Favorites");
                userType.AddMemberName("Recent");
                userType.AddMemberName("IsLoading");
                userType.AddMemberName("FavoriteTips");
                userType.AddMemberName("RecentTips");
                userType.AddMemberName("LoadCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 106:   //  WELNOTIA.App.ViewModel.AccountViewModel
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("WELNOTIA.App.Common.ValidateBindableBase"));
                userType.Activator = Activate_106_AccountViewModel;
                userType.AddMemberName("UserName");
                userType.AddMemberName("NickName");
                userType.AddMemberName("Portrait");
                userType.AddMemberName("Level");
                userType.AddMemberName("Grade");
                userType.AddMemberName("Experience");
                userType.AddMemberName("CreateTime");
                userType.AddMemberName("IsVip");
                userType.AddMemberName("IsLoading");
                userType.AddMemberName("Tips");
                userType.AddMemberName("IsLoggedIn");
                userType.AddMemberName("LogOffCommand");
                userType.AddMemberName("LoadProfileCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 107:   //  WELNOTIA.App.MainPage
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_107_MainPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 108:   //  WELNOTIA.App.Controls.Flip
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_108_Flip;
                userType.AddMemberName("Items");
                userType.AddMemberName("ContentTemplate");
                userType.AddMemberName("ThumbTemplate");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 109:   //  WELNOTIA.App.Converter.StringFormatConverter
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_109_StringFormatConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 110:   //  WELNOTIA.App.Converter.BooleanToVisibilityConverter
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_110_BooleanToVisibilityConverter;
                userType.AddMemberName("IsReversed");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 111:   //  WELNOTIA.App.Converter.LiveEventStateConverter
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_111_LiveEventStateConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 112:   //  WELNOTIA.App.Converter.MediaElementStateToIntConverter
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_112_MediaElementStateToIntConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 113:   //  WELNOTIA.App.Converter.TimeSpanToIntConverter
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_113_TimeSpanToIntConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 114:   //  WELNOTIA.App.Converter.DurationToIntConverter
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_114_DurationToIntConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 115:   //  WELNOTIA.App.Converter.DoubleToPercentageConverter
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_115_DoubleToPercentageConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 116:   //  WELNOTIA.App.Converter.SyncItemPosToStringConverter
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_116_SyncItemPosToStringConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 117:   //  WELNOTIA.App.WebPage
                userType = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_117_WebPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            }
            return xamlType;
        }

        /// <summary>
        /// The metadata providers of the XAML libraries this app references, asked for the types that are not
        /// in this assembly's table or are only return-type stubs there. None of the referenced libraries has
        /// one, so the list is empty.
        /// </summary>
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if(_otherProviders == null)
                {
                    _otherProviders = new global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider>();
                }
                return _otherProviders;
            }
        }

        /// <summary>
        /// Asks the other providers in turn. The first constructible answer wins; otherwise the last
        /// non-constructible answer (which may itself be a stub) is returned, or null.
        /// </summary>
        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Windows.UI.Xaml.Markup.IXamlType foundXamlType = null;
            foreach(global::Windows.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                xamlType = xmp.GetXamlType(typeName);
                if(xamlType != null)
                {
                    if(xamlType.IsConstructible)    // not Constructible means it might be a Return Type Stub
                    {
                        return xamlType;
                    }
                    foundXamlType = xamlType;
                }
            }
            return foundXamlType;
        }

        /// <summary>
        /// Type-based counterpart of CheckOtherMetadataProvidersForName, with the same rule.
        /// </summary>
        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Windows.UI.Xaml.Markup.IXamlType foundXamlType = null;
            foreach(global::Windows.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                xamlType = xmp.GetXamlType(type);
                if(xamlType != null)
                {
                    if(xamlType.IsConstructible)    // not Constructible means it might be a Return Type Stub
                    {
                        return xamlType;
                    }
                    foundXamlType = xamlType;
                }
            }
            return foundXamlType;
        }
    }

    /// <summary>
    /// A type that the XAML framework knows itself. Only its name and CLR type are served: it has no base type,
    /// members or activator here, every flag is false and the other operations are not implemented (the framework does them for its own types).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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

        virtual public global::Windows.UI.Xaml.Markup.IXamlType BaseType { get { return null; } }
        virtual public global::Windows.UI.Xaml.Markup.IXamlMember ContentProperty { get { return null; } }
        virtual public global::Windows.UI.Xaml.Markup.IXamlMember GetMember(string name) { return null; }
        virtual public bool IsCollection { get { return false; } }
        virtual public bool IsConstructible { get { return false; } }
        virtual public bool IsDictionary { get { return false; } }
        virtual public bool IsReturnTypeStub { get { return false; } }
        virtual public bool IsLocalType { get { return false; } }
        virtual public object ActivateInstance() { throw new global::System.NotImplementedException(); }
        virtual public void AddToMap(object instance, object key, object item) { throw new global::System.NotImplementedException(); }
        virtual public void AddToVector(object instance, object item) { throw new global::System.NotImplementedException(); }
        virtual public object CreateFromString(string input) { throw new global::System.NotImplementedException(); }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    internal delegate object Activator();
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    internal delegate void AddToCollection(object instance, object item);
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    internal delegate void AddToDictionary(object instance, object key, object item);

    /// <summary>
    /// A type described by this assembly's table: a type of the app, or a library or framework type that the
    /// app's XAML or its members' types reach. It is constructible when it has an Activator, a collection when
    /// it has a CollectionAdd, a dictionary when it has a DictionaryAdd. Members are resolved by name through
    /// the provider, so each is built once and shared.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class XamlUserType : global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlSystemBaseType
    {
        global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlTypeInfoProvider _provider;
        global::Windows.UI.Xaml.Markup.IXamlType _baseType;
        bool _isReturnTypeStub;
        bool _isLocalType;

        string _contentPropertyName;
        global::System.Collections.Generic.Dictionary<string, string> _memberNames;
        global::System.Collections.Generic.Dictionary<string, object> _enumValues;

        public XamlUserType(global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlTypeInfoProvider provider, string fullName, global::System.Type fullType, global::Windows.UI.Xaml.Markup.IXamlType baseType)
            :base(fullName, fullType)
        {
            _provider = provider;
            _baseType = baseType;
        }

        // --- Interface methods ----

        override public global::Windows.UI.Xaml.Markup.IXamlType BaseType { get { return _baseType; } }
        override public bool IsCollection { get { return (CollectionAdd != null); } }
        override public bool IsConstructible { get { return (Activator != null); } }
        override public bool IsDictionary { get { return (DictionaryAdd != null); } }
        override public bool IsReturnTypeStub { get { return _isReturnTypeStub; } }
        override public bool IsLocalType { get { return _isLocalType; } }

        override public global::Windows.UI.Xaml.Markup.IXamlMember ContentProperty
        {
            get { return _provider.GetMemberByLongName(_contentPropertyName); }
        }

        override public global::Windows.UI.Xaml.Markup.IXamlMember GetMember(string name)
        {
            if (_memberNames == null)
            {
                return null;
            }
            string longName;
            if (_memberNames.TryGetValue(name, out longName))
            {
                return _provider.GetMemberByLongName(longName);
            }
            return null;
        }

        override public object ActivateInstance()
        {
            return Activator();
        }

        override public void AddToMap(object instance, object key, object item)
        {
            DictionaryAdd(instance, key, item);
        }

        override public void AddToVector(object instance, object item)
        {
            CollectionAdd(instance, item);
        }

        /// <summary>
        /// For an enum: the value named by input, as an int. Several names separated by commas are or-ed
        /// together (flags); a part that is no name may be a number, and a name that does not match exactly
        /// is matched ignoring case; a part that is none of these counts as 0. For any other type input is an
        /// ArgumentException.
        /// </summary>
        override public object CreateFromString(string input)
        {
            if (_enumValues != null)
            {
                int value = 0;

                string[] valueParts = input.Split(',');

                foreach (string valuePart in valueParts)
                {
                    object partValue;
                    int enumFieldValue = 0;
                    try
                    {
                        if (_enumValues.TryGetValue(valuePart.Trim(), out partValue))
                        {
                            enumFieldValue = global::System.Convert.ToInt32(partValue);
                        }
                        else
                        {
                            try
                            {
                                enumFieldValue = global::System.Convert.ToInt32(valuePart.Trim());
                            }
                            catch( global::System.FormatException )
                            {
                                foreach( string key in _enumValues.Keys )
                                {
                                    if( string.Compare(valuePart.Trim(), key, global::System.StringComparison.OrdinalIgnoreCase) == 0 )
                                    {
                                        if( _enumValues.TryGetValue(key.Trim(), out partValue) )
                                        {
                                            enumFieldValue = global::System.Convert.ToInt32(partValue);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        value |= enumFieldValue;
                    }
                    catch( global::System.FormatException )
                    {
                        throw new global::System.ArgumentException(input, FullName);
                    }
                }

                return value;
            }
            throw new global::System.ArgumentException(input, FullName);
        }

        // --- End of Interface methods

        public global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.Activator Activator { get; set; }
        public global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.AddToCollection CollectionAdd { get; set; }
        public global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.AddToDictionary DictionaryAdd { get; set; }

        public void SetContentPropertyName(string contentPropertyName)
        {
            _contentPropertyName = contentPropertyName;
        }

        public void SetIsReturnTypeStub()
        {
            _isReturnTypeStub = true;
        }

        public void SetIsLocalType()
        {
            _isLocalType = true;
        }

        /// <summary>
        /// Adds a member by its short name; GetMember finds it under that name and the provider builds it
        /// from its long name, "FullName.shortName".
        /// </summary>
        public void AddMemberName(string shortName)
        {
            if(_memberNames == null)
            {
                _memberNames =  new global::System.Collections.Generic.Dictionary<string,string>();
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

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    internal delegate object Getter(object instance);
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    internal delegate void Setter(object instance, object value);

    /// <summary>
    /// One member as CreateXamlMember describes it: its name, the names of its type and (for an attached
    /// property) of the type it attaches to, resolved through the provider, its flags, and the Getter and Setter
    /// that reach the value. A read-only member has no Setter; SetValue on it is an InvalidOperationException.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class XamlMember : global::Windows.UI.Xaml.Markup.IXamlMember
    {
        global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlTypeInfoProvider _provider;
        string _name;
        bool _isAttachable;
        bool _isDependencyProperty;
        bool _isReadOnly;

        string _typeName;
        string _targetTypeName;

        public XamlMember(global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlTypeInfoProvider provider, string name, string typeName)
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

        public void SetTargetTypeName(string targetTypeName)
        {
            _targetTypeName = targetTypeName;
        }
        public global::Windows.UI.Xaml.Markup.IXamlType TargetType
        {
            get { return _provider.GetXamlTypeByName(_targetTypeName); }
        }

        public void SetIsAttachable() { _isAttachable = true; }
        public bool IsAttachable { get { return _isAttachable; } }

        public void SetIsDependencyProperty() { _isDependencyProperty = true; }
        public bool IsDependencyProperty { get { return _isDependencyProperty; } }

        public void SetIsReadOnly() { _isReadOnly = true; }
        public bool IsReadOnly { get { return _isReadOnly; } }

        public global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.Getter Getter { get; set; }
        public object GetValue(object instance)
        {
            if (Getter != null)
                return Getter(instance);
            else
                throw new global::System.InvalidOperationException("GetValue");
        }

        public global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.Setter Setter { get; set; }
        public void SetValue(object instance, object value)
        {
            if (Setter != null)
                Setter(instance, value);
            else
                throw new global::System.InvalidOperationException("SetValue");
        }
    }
}

#pragma warning restore 1591
