#pragma warning disable 1591

namespace WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember xamlMember = null;
            global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType userType;
            switch(longMemberName)
            {
            case "Windows.UI.Color.A":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "A", "Byte");
                xamlMember.Getter = (object target) => { return (byte)(((global::Windows.UI.Color)target).A); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Windows.UI.Color)target;
                    castedTarget.A = (byte)value;
                } ;
                break;
            case "Windows.UI.Color.B":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "B", "Byte");
                xamlMember.Getter = (object target) => { return (byte)(((global::Windows.UI.Color)target).B); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Windows.UI.Color)target;
                    castedTarget.B = (byte)value;
                } ;
                break;
            case "Windows.UI.Color.G":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "G", "Byte");
                xamlMember.Getter = (object target) => { return (byte)(((global::Windows.UI.Color)target).G); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Windows.UI.Color)target;
                    castedTarget.G = (byte)value;
                } ;
                break;
            case "Windows.UI.Color.R":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "R", "Byte");
                xamlMember.Getter = (object target) => { return (byte)(((global::Windows.UI.Color)target).R); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Windows.UI.Color)target;
                    castedTarget.R = (byte)value;
                } ;
                break;
            case "Microsoft.Xaml.Interactivity.Interaction.Behaviors":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.Interaction");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Behaviors", "Microsoft.Xaml.Interactivity.BehaviorCollection");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsAttachable();
                xamlMember.Getter = (object target) => { return global::Microsoft.Xaml.Interactivity.Interaction.GetBehaviors((global::Windows.UI.Xaml.DependencyObject)target); } ;
                xamlMember.Setter = (object target, object value) => { global::Microsoft.Xaml.Interactivity.Interaction.SetBehaviors((global::Windows.UI.Xaml.DependencyObject)target, ((global::Microsoft.Xaml.Interactivity.BehaviorCollection)value)); } ;
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.IsLoading":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsLoading", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).IsLoading); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.Tips":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Tips", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).Tips); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.Title":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Title", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).Title); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.Description":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Description", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).Description); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.Director":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Director", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).Director); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.Actor":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Actor", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).Actor); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.Year":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Year", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).Year); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.IsVIPChannel":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsVIPChannel", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).IsVIPChannel); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.IsGroup":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsGroup", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).IsGroup); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.IsGrid":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsGrid", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).IsGrid); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.CurrentVideo":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "CurrentVideo", "WELNOTIA.App.ViewModel.VodVideoViewModel");
                xamlMember.Getter = (object target) => { return (global::WELNOTIA.App.ViewModel.VodVideoViewModel)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).CurrentVideo); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target;
                    castedTarget.CurrentVideo = (global::WELNOTIA.App.ViewModel.VodVideoViewModel)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.Groups":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Groups", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.VodVideoGroupViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.VodVideoGroupViewModel>)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).Groups); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodVideoGroupViewModel.Title":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodVideoGroupViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Title", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.VodVideoGroupViewModel)target).Title); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodVideoGroupViewModel.Videos":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodVideoGroupViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Videos", "System.Collections.Generic.List`1<WELNOTIA.App.ViewModel.VodVideoViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.Generic.List<global::WELNOTIA.App.ViewModel.VodVideoViewModel>)(((global::WELNOTIA.App.ViewModel.VodVideoGroupViewModel)target).Videos); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodVideoViewModel.IsLoading":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodVideoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsLoading", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.VodVideoViewModel)target).IsLoading); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodVideoViewModel.Tips":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodVideoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Tips", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.VodVideoViewModel)target).Tips); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodVideoViewModel.Title":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodVideoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Title", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.VodVideoViewModel)target).Title); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodVideoViewModel.Date":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodVideoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Date", "System.DateTime");
                xamlMember.Getter = (object target) => { return (global::System.DateTime)(((global::WELNOTIA.App.ViewModel.VodVideoViewModel)target).Date); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodVideoViewModel.ID":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodVideoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ID", "Int32");
                xamlMember.Getter = (object target) => { return (int)(((global::WELNOTIA.App.ViewModel.VodVideoViewModel)target).ID); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodVideoViewModel.ScreenShort":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodVideoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ScreenShort", "System.Uri");
                xamlMember.Getter = (object target) => { return (global::System.Uri)(((global::WELNOTIA.App.ViewModel.VodVideoViewModel)target).ScreenShort); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodVideoViewModel.PlayInfos":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodVideoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "PlayInfos", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.PlayInfoViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.PlayInfoViewModel>)(((global::WELNOTIA.App.ViewModel.VodVideoViewModel)target).PlayInfos); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.PlayInfoViewModel.IsLocal":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.PlayInfoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsLocal", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.PlayInfoViewModel)target).IsLocal); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.PlayInfoViewModel.Title":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.PlayInfoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Title", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.PlayInfoViewModel)target).Title); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.PlayInfoViewModel.Location":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.PlayInfoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Location", "System.Uri");
                xamlMember.Getter = (object target) => { return (global::System.Uri)(((global::WELNOTIA.App.ViewModel.PlayInfoViewModel)target).Location); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.PlayInfoViewModel.Ft":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.PlayInfoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Ft", "Int32");
                xamlMember.Getter = (object target) => { return (int)(((global::WELNOTIA.App.ViewModel.PlayInfoViewModel)target).Ft); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.PlayInfoViewModel.Expiration":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.PlayInfoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Expiration", "System.DateTime");
                xamlMember.Getter = (object target) => { return (global::System.DateTime)(((global::WELNOTIA.App.ViewModel.PlayInfoViewModel)target).Expiration); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodVideoViewModel.CurrentPlayerInfo":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodVideoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "CurrentPlayerInfo", "WELNOTIA.App.ViewModel.PlayInfoViewModel");
                xamlMember.Getter = (object target) => { return (global::WELNOTIA.App.ViewModel.PlayInfoViewModel)(((global::WELNOTIA.App.ViewModel.VodVideoViewModel)target).CurrentPlayerInfo); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.VodVideoViewModel)target;
                    castedTarget.CurrentPlayerInfo = (global::WELNOTIA.App.ViewModel.PlayInfoViewModel)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.VodVideoViewModel.IsDownload":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodVideoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsDownload", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.VodVideoViewModel)target).IsDownload); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodVideoViewModel.CurrentPosition":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodVideoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "CurrentPosition", "TimeSpan");
                xamlMember.Getter = (object target) => { return (global::System.TimeSpan)(((global::WELNOTIA.App.ViewModel.VodVideoViewModel)target).CurrentPosition); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.VodVideoViewModel)target;
                    castedTarget.CurrentPosition = (global::System.TimeSpan)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.VodVideoViewModel.AllowPlay":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodVideoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "AllowPlay", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.VodVideoViewModel)target).AllowPlay); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodVideoViewModel.LoadCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodVideoViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "LoadCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.VodVideoViewModel)target).LoadCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.Common.ValidateBindableBase.HasErrors":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Common.ValidateBindableBase");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "HasErrors", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.Common.ValidateBindableBase)target).HasErrors); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.Videos":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Videos", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.VodVideoViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.VodVideoViewModel>)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).Videos); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.AddRecentCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "AddRecentCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).AddRecentCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.AddFavoriteCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "AddFavoriteCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).AddFavoriteCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.LoadCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "LoadCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).LoadCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelDetailViewModel.NextVideoCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelDetailViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "NextVideoCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel)target).NextVideoCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.Actions":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Actions", "Microsoft.Xaml.Interactivity.ActionCollection");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::Microsoft.Xaml.Interactivity.ActionCollection)(((global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)target).Actions); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.EventName":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "EventName", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (string)(((global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)target).EventName); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)target;
                    castedTarget.EventName = (string)value;
                } ;
                break;
            case "Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.SourceObject":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "SourceObject", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (object)(((global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)target).SourceObject); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)target;
                    castedTarget.SourceObject = (object)value;
                } ;
                break;
            case "Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.AssociatedObject":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "AssociatedObject", "Windows.UI.Xaml.DependencyObject");
                xamlMember.Getter = (object target) => { return (global::Windows.UI.Xaml.DependencyObject)(((global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)target).AssociatedObject); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.Xaml.Interactions.Core.InvokeCommandAction.Command":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.InvokeCommandAction");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Command", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)target).Command); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)target;
                    castedTarget.Command = (global::System.Windows.Input.ICommand)value;
                } ;
                break;
            case "Microsoft.Xaml.Interactions.Core.InvokeCommandAction.CommandParameter":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.InvokeCommandAction");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "CommandParameter", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (object)(((global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)target).CommandParameter); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)target;
                    castedTarget.CommandParameter = (object)value;
                } ;
                break;
            case "Microsoft.Xaml.Interactions.Core.InvokeCommandAction.InputConverter":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.InvokeCommandAction");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "InputConverter", "Windows.UI.Xaml.Data.IValueConverter");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::Windows.UI.Xaml.Data.IValueConverter)(((global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)target).InputConverter); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)target;
                    castedTarget.InputConverter = (global::Windows.UI.Xaml.Data.IValueConverter)value;
                } ;
                break;
            case "Microsoft.Xaml.Interactions.Core.InvokeCommandAction.InputConverterParameter":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.InvokeCommandAction");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "InputConverterParameter", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (object)(((global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)target).InputConverterParameter); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)target;
                    castedTarget.InputConverterParameter = (object)value;
                } ;
                break;
            case "Microsoft.Xaml.Interactions.Core.InvokeCommandAction.InputConverterLanguage":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.InvokeCommandAction");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "InputConverterLanguage", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (string)(((global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)target).InputConverterLanguage); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)target;
                    castedTarget.InputConverterLanguage = (string)value;
                } ;
                break;
            case "Microsoft.Xaml.Interactions.Core.DataTriggerBehavior.Actions":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.DataTriggerBehavior");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Actions", "Microsoft.Xaml.Interactivity.ActionCollection");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::Microsoft.Xaml.Interactivity.ActionCollection)(((global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)target).Actions); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.Xaml.Interactions.Core.DataTriggerBehavior.Binding":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.DataTriggerBehavior");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Binding", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (object)(((global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)target).Binding); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)target;
                    castedTarget.Binding = (object)value;
                } ;
                break;
            case "Microsoft.Xaml.Interactions.Core.DataTriggerBehavior.Value":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.DataTriggerBehavior");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Value", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (object)(((global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)target).Value); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)target;
                    castedTarget.Value = (object)value;
                } ;
                break;
            case "Microsoft.Xaml.Interactions.Core.DataTriggerBehavior.ComparisonCondition":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.DataTriggerBehavior");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ComparisonCondition", "Microsoft.Xaml.Interactions.Core.ComparisonConditionType");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType)(((global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)target).ComparisonCondition); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)target;
                    castedTarget.ComparisonCondition = (global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType)value;
                } ;
                break;
            case "Microsoft.Xaml.Interactions.Core.DataTriggerBehavior.AssociatedObject":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.DataTriggerBehavior");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "AssociatedObject", "Windows.UI.Xaml.DependencyObject");
                xamlMember.Getter = (object target) => { return (global::Windows.UI.Xaml.DependencyObject)(((global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)target).AssociatedObject); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.Xaml.Interactions.Core.ChangePropertyAction.PropertyName":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.ChangePropertyAction");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "PropertyName", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (string)(((global::Microsoft.Xaml.Interactions.Core.ChangePropertyAction)target).PropertyName); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Microsoft.Xaml.Interactions.Core.ChangePropertyAction)target;
                    castedTarget.PropertyName = (string)value;
                } ;
                break;
            case "Microsoft.Xaml.Interactions.Core.ChangePropertyAction.Value":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.ChangePropertyAction");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Value", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (object)(((global::Microsoft.Xaml.Interactions.Core.ChangePropertyAction)target).Value); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Microsoft.Xaml.Interactions.Core.ChangePropertyAction)target;
                    castedTarget.Value = (object)value;
                } ;
                break;
            case "Microsoft.Xaml.Interactions.Core.ChangePropertyAction.TargetObject":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.ChangePropertyAction");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "TargetObject", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (object)(((global::Microsoft.Xaml.Interactions.Core.ChangePropertyAction)target).TargetObject); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Microsoft.Xaml.Interactions.Core.ChangePropertyAction)target;
                    castedTarget.TargetObject = (object)value;
                } ;
                break;
            case "Microsoft.Xaml.Interactions.Core.CallMethodAction.TargetObject":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.CallMethodAction");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "TargetObject", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (object)(((global::Microsoft.Xaml.Interactions.Core.CallMethodAction)target).TargetObject); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Microsoft.Xaml.Interactions.Core.CallMethodAction)target;
                    castedTarget.TargetObject = (object)value;
                } ;
                break;
            case "Microsoft.Xaml.Interactions.Core.CallMethodAction.MethodName":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.CallMethodAction");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "MethodName", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (string)(((global::Microsoft.Xaml.Interactions.Core.CallMethodAction)target).MethodName); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::Microsoft.Xaml.Interactions.Core.CallMethodAction)target;
                    castedTarget.MethodName = (string)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.LiveCategoryViewModel.SlideItems":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "SlideItems", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.RecommendViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.RecommendViewModel>)(((global::WELNOTIA.App.ViewModel.LiveCategoryViewModel)target).SlideItems); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.RecommendViewModel.ImageAspectRatio":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ImageAspectRatio", "Double");
                xamlMember.Getter = (object target) => { return (double)(((global::WELNOTIA.App.ViewModel.RecommendViewModel)target).ImageAspectRatio); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.RecommendViewModel.IsShowOverlap":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsShowOverlap", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.RecommendViewModel)target).IsShowOverlap); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.RecommendViewModel.Overlap":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Overlap", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.RecommendViewModel)target).Overlap); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.RecommendViewModel.IsShowSubtitle":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsShowSubtitle", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.RecommendViewModel)target).IsShowSubtitle); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.RecommendViewModel.Subtitle":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Subtitle", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.RecommendViewModel)target).Subtitle); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.RecommendViewModel.IsTitleWrap":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsTitleWrap", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.RecommendViewModel)target).IsTitleWrap); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.RecommendViewModel.Title":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Title", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.RecommendViewModel)target).Title); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.RecommendViewModel.Image":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Image", "System.Uri");
                xamlMember.Getter = (object target) => { return (global::System.Uri)(((global::WELNOTIA.App.ViewModel.RecommendViewModel)target).Image); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.RecommendViewModel.NavCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "NavCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.RecommendViewModel)target).NavCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveCategoryViewModel.Recommends":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Recommends", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.LiveRecommendViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.LiveRecommendViewModel>)(((global::WELNOTIA.App.ViewModel.LiveCategoryViewModel)target).Recommends); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveRecommendViewModel.ScreenShort":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveRecommendViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ScreenShort", "System.Uri");
                xamlMember.Getter = (object target) => { return (global::System.Uri)(((global::WELNOTIA.App.ViewModel.LiveRecommendViewModel)target).ScreenShort); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveRecommendViewModel.Icon":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveRecommendViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Icon", "System.Uri");
                xamlMember.Getter = (object target) => { return (global::System.Uri)(((global::WELNOTIA.App.ViewModel.LiveRecommendViewModel)target).Icon); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveRecommendViewModel.Title":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveRecommendViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Title", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.LiveRecommendViewModel)target).Title); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveRecommendViewModel.BeginTime":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveRecommendViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "BeginTime", "System.DateTime");
                xamlMember.Getter = (object target) => { return (global::System.DateTime)(((global::WELNOTIA.App.ViewModel.LiveRecommendViewModel)target).BeginTime); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveRecommendViewModel.EndTime":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveRecommendViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "EndTime", "System.DateTime");
                xamlMember.Getter = (object target) => { return (global::System.DateTime)(((global::WELNOTIA.App.ViewModel.LiveRecommendViewModel)target).EndTime); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveRecommendViewModel.NavCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveRecommendViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "NavCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.LiveRecommendViewModel)target).NavCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveCategoryViewModel.GameEvents":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "GameEvents", "System.Collections.Generic.IEnumerable`1<System.Linq.IGrouping`2<System.DateTime, WELNOTIA.App.ViewModel.LiveEventViewModel>>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.Generic.IEnumerable<global::System.Linq.IGrouping<global::System.DateTime, global::WELNOTIA.App.ViewModel.LiveEventViewModel>>)(((global::WELNOTIA.App.ViewModel.LiveCategoryViewModel)target).GameEvents); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveCategoryViewModel.SportEvents":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "SportEvents", "System.Collections.Generic.IEnumerable`1<System.Linq.IGrouping`2<System.DateTime, WELNOTIA.App.ViewModel.LiveEventViewModel>>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.Generic.IEnumerable<global::System.Linq.IGrouping<global::System.DateTime, global::WELNOTIA.App.ViewModel.LiveEventViewModel>>)(((global::WELNOTIA.App.ViewModel.LiveCategoryViewModel)target).SportEvents); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveCategoryViewModel.LocalTV":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "LocalTV", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.LiveChannelViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.LiveChannelViewModel>)(((global::WELNOTIA.App.ViewModel.LiveCategoryViewModel)target).LocalTV); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveChannelViewModel.Title":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveChannelViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Title", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.LiveChannelViewModel)target).Title); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveChannelViewModel.CurrentPlay":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveChannelViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "CurrentPlay", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.LiveChannelViewModel)target).CurrentPlay); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveChannelViewModel.NextPlay":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveChannelViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "NextPlay", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.LiveChannelViewModel)target).NextPlay); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveChannelViewModel.Icon":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveChannelViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Icon", "System.Uri");
                xamlMember.Getter = (object target) => { return (global::System.Uri)(((global::WELNOTIA.App.ViewModel.LiveChannelViewModel)target).Icon); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveChannelViewModel.ScreenShort":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveChannelViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ScreenShort", "System.Uri");
                xamlMember.Getter = (object target) => { return (global::System.Uri)(((global::WELNOTIA.App.ViewModel.LiveChannelViewModel)target).ScreenShort); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveChannelViewModel.NavCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveChannelViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "NavCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.LiveChannelViewModel)target).NavCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveCategoryViewModel.SatelliteTV":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "SatelliteTV", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.LiveChannelViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.LiveChannelViewModel>)(((global::WELNOTIA.App.ViewModel.LiveCategoryViewModel)target).SatelliteTV); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveCategoryViewModel.IsLoading":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsLoading", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.LiveCategoryViewModel)target).IsLoading); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveCategoryViewModel.Tips":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Tips", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.LiveCategoryViewModel)target).Tips); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveCategoryViewModel.Title":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Title", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.LiveCategoryViewModel)target).Title); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveCategoryViewModel.AutoLoadCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "AutoLoadCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.LiveCategoryViewModel)target).AutoLoadCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveCategoryViewModel.RefreshCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "RefreshCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.LiveCategoryViewModel)target).RefreshCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.Controls.Slider.Items":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.Slider");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Items", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::System.Object)(((global::WELNOTIA.App.Controls.Slider)target).Items); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.Slider)target;
                    castedTarget.Items = (global::System.Object)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.Slider.ContentTemplate":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.Slider");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ContentTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::Windows.UI.Xaml.DataTemplate)(((global::WELNOTIA.App.Controls.Slider)target).ContentTemplate); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.Slider)target;
                    castedTarget.ContentTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.KeepRatioImage.Source":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.KeepRatioImage");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Source", "Windows.UI.Xaml.Media.ImageSource");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::Windows.UI.Xaml.Media.ImageSource)(((global::WELNOTIA.App.Controls.KeepRatioImage)target).Source); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.KeepRatioImage)target;
                    castedTarget.Source = (global::Windows.UI.Xaml.Media.ImageSource)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.KeepRatioImage.AspectRatio":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.KeepRatioImage");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "AspectRatio", "Double");
                xamlMember.Getter = (object target) => { return (double)(((global::WELNOTIA.App.Controls.KeepRatioImage)target).AspectRatio); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.KeepRatioImage)target;
                    castedTarget.AspectRatio = (double)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.KeepRatioImage.Baseline":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.KeepRatioImage");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Baseline", "WELNOTIA.App.Controls.KeepRatioImage.Baselines");
                xamlMember.Getter = (object target) => { return (global::WELNOTIA.App.Controls.KeepRatioImage.Baselines)(((global::WELNOTIA.App.Controls.KeepRatioImage)target).Baseline); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.KeepRatioImage)target;
                    castedTarget.Baseline = (global::WELNOTIA.App.Controls.KeepRatioImage.Baselines)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.LoginRegViewModel.LoginAccount":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LoginRegViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "LoginAccount", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.LoginRegViewModel)target).LoginAccount); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.LoginRegViewModel)target;
                    castedTarget.LoginAccount = (string)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.LoginRegViewModel.LoginPassword":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LoginRegViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "LoginPassword", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.LoginRegViewModel)target).LoginPassword); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.LoginRegViewModel)target;
                    castedTarget.LoginPassword = (string)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.LoginRegViewModel.IsEmailAccount":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LoginRegViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsEmailAccount", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.LoginRegViewModel)target).IsEmailAccount); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.LoginRegViewModel)target;
                    castedTarget.IsEmailAccount = (bool)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.LoginRegViewModel.RegAccount":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LoginRegViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "RegAccount", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.LoginRegViewModel)target).RegAccount); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.LoginRegViewModel)target;
                    castedTarget.RegAccount = (string)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.LoginRegViewModel.RegPassword":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LoginRegViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "RegPassword", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.LoginRegViewModel)target).RegPassword); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.LoginRegViewModel)target;
                    castedTarget.RegPassword = (string)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.LoginRegViewModel.RegConfirmPassword":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LoginRegViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "RegConfirmPassword", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.LoginRegViewModel)target).RegConfirmPassword); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.LoginRegViewModel)target;
                    castedTarget.RegConfirmPassword = (string)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.LoginRegViewModel.IsLoading":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LoginRegViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsLoading", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.LoginRegViewModel)target).IsLoading); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LoginRegViewModel.Tips":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LoginRegViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Tips", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.LoginRegViewModel)target).Tips); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LoginRegViewModel.LoginCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LoginRegViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "LoginCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.LoginRegViewModel)target).LoginCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LoginRegViewModel.RegCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LoginRegViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "RegCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.LoginRegViewModel)target).RegCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SearchViewModel.Keyword":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SearchViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Keyword", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.SearchViewModel)target).Keyword); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.SearchViewModel)target;
                    castedTarget.Keyword = (string)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.SearchViewModel.IsLoading":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SearchViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsLoading", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.SearchViewModel)target).IsLoading); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SearchViewModel.SearchRecordTips":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SearchViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "SearchRecordTips", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.SearchViewModel)target).SearchRecordTips); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SearchViewModel.HotKeyTips":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SearchViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "HotKeyTips", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.SearchViewModel)target).HotKeyTips); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SearchViewModel.SearchRecords":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SearchViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "SearchRecords", "System.Collections.ObjectModel.ObservableCollection`1<String>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::System.String>)(((global::WELNOTIA.App.ViewModel.SearchViewModel)target).SearchRecords); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SearchViewModel.HotKeywords":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SearchViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "HotKeywords", "System.Collections.ObjectModel.ObservableCollection`1<String>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::System.String>)(((global::WELNOTIA.App.ViewModel.SearchViewModel)target).HotKeywords); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SearchViewModel.PositiveFilms":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SearchViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "PositiveFilms", "WELNOTIA.App.ViewModel.SearchResultCollection");
                xamlMember.Getter = (object target) => { return (global::WELNOTIA.App.ViewModel.SearchResultCollection)(((global::WELNOTIA.App.ViewModel.SearchViewModel)target).PositiveFilms); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.SearchViewModel)target;
                    castedTarget.PositiveFilms = (global::WELNOTIA.App.ViewModel.SearchResultCollection)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.VodChannelItemViewModel.Title":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Title", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.VodChannelItemViewModel)target).Title); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelItemViewModel.Duration":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Duration", "TimeSpan");
                xamlMember.Getter = (object target) => { return (global::System.TimeSpan)(((global::WELNOTIA.App.ViewModel.VodChannelItemViewModel)target).Duration); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelItemViewModel.Poster":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Poster", "System.Uri");
                xamlMember.Getter = (object target) => { return (global::System.Uri)(((global::WELNOTIA.App.ViewModel.VodChannelItemViewModel)target).Poster); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelItemViewModel.ScreenShort":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ScreenShort", "System.Uri");
                xamlMember.Getter = (object target) => { return (global::System.Uri)(((global::WELNOTIA.App.ViewModel.VodChannelItemViewModel)target).ScreenShort); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodChannelItemViewModel.NavCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodChannelItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "NavCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.VodChannelItemViewModel)target).NavCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SearchViewModel.NonPositiveFilms":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SearchViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "NonPositiveFilms", "WELNOTIA.App.ViewModel.SearchResultCollection");
                xamlMember.Getter = (object target) => { return (global::WELNOTIA.App.ViewModel.SearchResultCollection)(((global::WELNOTIA.App.ViewModel.SearchViewModel)target).NonPositiveFilms); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.SearchViewModel)target;
                    castedTarget.NonPositiveFilms = (global::WELNOTIA.App.ViewModel.SearchResultCollection)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.SearchViewModel.IsShowResult":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SearchViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsShowResult", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.SearchViewModel)target).IsShowResult); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.SearchViewModel)target;
                    castedTarget.IsShowResult = (bool)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.SearchViewModel.AutoLoadCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SearchViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "AutoLoadCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.SearchViewModel)target).AutoLoadCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SearchViewModel.RefreshCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SearchViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "RefreshCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.SearchViewModel)target).RefreshCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SearchViewModel.CleanRecordCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SearchViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "CleanRecordCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.SearchViewModel)target).CleanRecordCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SearchViewModel.SearchCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SearchViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "SearchCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.SearchViewModel)target).SearchCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SyncViewModel.SyncItems":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SyncViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "SyncItems", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.SyncItemViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.SyncItemViewModel>)(((global::WELNOTIA.App.ViewModel.SyncViewModel)target).SyncItems); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SyncItemViewModel.Title":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SyncItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Title", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.SyncItemViewModel)target).Title); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SyncItemViewModel.ModifyTime":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SyncItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ModifyTime", "System.DateTime");
                xamlMember.Getter = (object target) => { return (global::System.DateTime)(((global::WELNOTIA.App.ViewModel.SyncItemViewModel)target).ModifyTime); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SyncItemViewModel.Position":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SyncItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Position", "TimeSpan");
                xamlMember.Getter = (object target) => { return (global::System.TimeSpan)(((global::WELNOTIA.App.ViewModel.SyncItemViewModel)target).Position); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SyncItemViewModel.Duration":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SyncItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Duration", "TimeSpan");
                xamlMember.Getter = (object target) => { return (global::System.TimeSpan)(((global::WELNOTIA.App.ViewModel.SyncItemViewModel)target).Duration); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SyncItemViewModel.ChannelID":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SyncItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ChannelID", "Int32");
                xamlMember.Getter = (object target) => { return (int)(((global::WELNOTIA.App.ViewModel.SyncItemViewModel)target).ChannelID); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SyncItemViewModel.VideoID":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SyncItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "VideoID", "Int32");
                xamlMember.Getter = (object target) => { return (int)(((global::WELNOTIA.App.ViewModel.SyncItemViewModel)target).VideoID); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SyncItemViewModel.NavCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SyncItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "NavCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.SyncItemViewModel)target).NavCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SyncViewModel.IsLoading":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SyncViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsLoading", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.SyncViewModel)target).IsLoading); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.SyncViewModel)target;
                    castedTarget.IsLoading = (bool)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.SyncViewModel.Tips":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SyncViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Tips", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.SyncViewModel)target).Tips); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SyncViewModel.LoadCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SyncViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "LoadCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.SyncViewModel)target).LoadCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.SyncViewModel.DeleteCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.SyncViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "DeleteCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.SyncViewModel)target).DeleteCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodCategoryViewModel.Title":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Title", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.VodCategoryViewModel)target).Title); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodCategoryViewModel.SlideItems":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "SlideItems", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.RecommendViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.RecommendViewModel>)(((global::WELNOTIA.App.ViewModel.VodCategoryViewModel)target).SlideItems); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodCategoryViewModel.RecommendGroups":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "RecommendGroups", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.RecommendGroupViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.RecommendGroupViewModel>)(((global::WELNOTIA.App.ViewModel.VodCategoryViewModel)target).RecommendGroups); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.RecommendGroupViewModel.ColumnNum":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendGroupViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ColumnNum", "Int32");
                xamlMember.Getter = (object target) => { return (int)(((global::WELNOTIA.App.ViewModel.RecommendGroupViewModel)target).ColumnNum); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.RecommendGroupViewModel.Title":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendGroupViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Title", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.RecommendGroupViewModel)target).Title); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.RecommendGroupViewModel.IsShowBanner":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendGroupViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsShowBanner", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.RecommendGroupViewModel)target).IsShowBanner); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.RecommendGroupViewModel)target;
                    castedTarget.IsShowBanner = (bool)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.RecommendGroupViewModel.WideBanner":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendGroupViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "WideBanner", "WELNOTIA.App.ViewModel.RecommendViewModel");
                xamlMember.Getter = (object target) => { return (global::WELNOTIA.App.ViewModel.RecommendViewModel)(((global::WELNOTIA.App.ViewModel.RecommendGroupViewModel)target).WideBanner); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.RecommendGroupViewModel.NarrowBanner":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendGroupViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "NarrowBanner", "WELNOTIA.App.ViewModel.RecommendViewModel");
                xamlMember.Getter = (object target) => { return (global::WELNOTIA.App.ViewModel.RecommendViewModel)(((global::WELNOTIA.App.ViewModel.RecommendGroupViewModel)target).NarrowBanner); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.RecommendGroupViewModel.IsShowHeaderLink":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendGroupViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsShowHeaderLink", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.RecommendGroupViewModel)target).IsShowHeaderLink); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.RecommendGroupViewModel)target;
                    castedTarget.IsShowHeaderLink = (bool)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.RecommendGroupViewModel.RecommendList":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendGroupViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "RecommendList", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.RecommendViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.RecommendViewModel>)(((global::WELNOTIA.App.ViewModel.RecommendGroupViewModel)target).RecommendList); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.RecommendGroupViewModel.HeaderNavCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.RecommendGroupViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "HeaderNavCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.RecommendGroupViewModel)target).HeaderNavCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodCategoryViewModel.LiveEvents":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "LiveEvents", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.LiveEventViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.LiveEventViewModel>)(((global::WELNOTIA.App.ViewModel.VodCategoryViewModel)target).LiveEvents); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveEventViewModel.Icon":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveEventViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Icon", "System.Uri");
                xamlMember.Getter = (object target) => { return (global::System.Uri)(((global::WELNOTIA.App.ViewModel.LiveEventViewModel)target).Icon); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveEventViewModel.Title":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveEventViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Title", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.LiveEventViewModel)target).Title); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveEventViewModel.BeginTime":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveEventViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "BeginTime", "System.DateTime");
                xamlMember.Getter = (object target) => { return (global::System.DateTime)(((global::WELNOTIA.App.ViewModel.LiveEventViewModel)target).BeginTime); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveEventViewModel.EndTime":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveEventViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "EndTime", "System.DateTime");
                xamlMember.Getter = (object target) => { return (global::System.DateTime)(((global::WELNOTIA.App.ViewModel.LiveEventViewModel)target).EndTime); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.LiveEventViewModel.NavCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.LiveEventViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "NavCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.LiveEventViewModel)target).NavCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodCategoryViewModel.VodChannels":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "VodChannels", "WELNOTIA.App.ViewModel.VodChannelCollection");
                xamlMember.Getter = (object target) => { return (global::WELNOTIA.App.ViewModel.VodChannelCollection)(((global::WELNOTIA.App.ViewModel.VodCategoryViewModel)target).VodChannels); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodCategoryViewModel.FilterDimensions":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "FilterDimensions", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.DimensionViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.DimensionViewModel>)(((global::WELNOTIA.App.ViewModel.VodCategoryViewModel)target).FilterDimensions); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.DimensionViewModel.Dimension":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.DimensionViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Dimension", "WELNOTIA.Filter.Dimension");
                xamlMember.Getter = (object target) => { return (global::WELNOTIA.Filter.Dimension)(((global::WELNOTIA.App.ViewModel.DimensionViewModel)target).Dimension); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.DimensionViewModel.SelectedTag":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.DimensionViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "SelectedTag", "WELNOTIA.Filter.Tag");
                xamlMember.Getter = (object target) => { return (global::WELNOTIA.Filter.Tag)(((global::WELNOTIA.App.ViewModel.DimensionViewModel)target).SelectedTag); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.DimensionViewModel)target;
                    castedTarget.SelectedTag = (global::WELNOTIA.Filter.Tag)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.VodCategoryViewModel.IsLoading":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsLoading", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.VodCategoryViewModel)target).IsLoading); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodCategoryViewModel.IsShortVideo":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsShortVideo", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.VodCategoryViewModel)target).IsShortVideo); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodCategoryViewModel.Tips":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Tips", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.VodCategoryViewModel)target).Tips); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodCategoryViewModel.AutoLoadCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "AutoLoadCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.VodCategoryViewModel)target).AutoLoadCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodCategoryViewModel.RefreshCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "RefreshCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.VodCategoryViewModel)target).RefreshCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodCategoryViewModel.SetFilterCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "SetFilterCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.VodCategoryViewModel)target).SetFilterCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.VodCategoryViewModel.ResetFilterCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.VodCategoryViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ResetFilterCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.VodCategoryViewModel)target).ResetFilterCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.Controls.FilterDimensionContainer.Dimension":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.FilterDimensionContainer");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Dimension", "WELNOTIA.App.ViewModel.DimensionViewModel");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::WELNOTIA.App.ViewModel.DimensionViewModel)(((global::WELNOTIA.App.Controls.FilterDimensionContainer)target).Dimension); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.FilterDimensionContainer)target;
                    castedTarget.Dimension = (global::WELNOTIA.App.ViewModel.DimensionViewModel)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.FilterDimensionContainer.SelectedTag":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.FilterDimensionContainer");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "SelectedTag", "WELNOTIA.Filter.Tag");
                xamlMember.Getter = (object target) => { return (global::WELNOTIA.Filter.Tag)(((global::WELNOTIA.App.Controls.FilterDimensionContainer)target).SelectedTag); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.Controls.CMSGroupContainer.HeaderBackground":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.CMSGroupContainer");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "HeaderBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::Windows.UI.Xaml.Media.Brush)(((global::WELNOTIA.App.Controls.CMSGroupContainer)target).HeaderBackground); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.CMSGroupContainer)target;
                    castedTarget.HeaderBackground = (global::Windows.UI.Xaml.Media.Brush)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.CMSGroupContainer.Items":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.CMSGroupContainer");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Items", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::System.Object)(((global::WELNOTIA.App.Controls.CMSGroupContainer)target).Items); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.CMSGroupContainer)target;
                    castedTarget.Items = (global::System.Object)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.CMSGroupContainer.HeaderText":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.CMSGroupContainer");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "HeaderText", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.Controls.CMSGroupContainer)target).HeaderText); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.CMSGroupContainer)target;
                    castedTarget.HeaderText = (string)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.CMSGroupContainer.BannerVisibility":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.CMSGroupContainer");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "BannerVisibility", "Windows.UI.Xaml.Visibility");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::Windows.UI.Xaml.Visibility)(((global::WELNOTIA.App.Controls.CMSGroupContainer)target).BannerVisibility); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.CMSGroupContainer)target;
                    castedTarget.BannerVisibility = (global::Windows.UI.Xaml.Visibility)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.CMSGroupContainer.ColumnNumber":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.CMSGroupContainer");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ColumnNumber", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (int)(((global::WELNOTIA.App.Controls.CMSGroupContainer)target).ColumnNumber); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.CMSGroupContainer)target;
                    castedTarget.ColumnNumber = (int)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.CMSGroupContainer.ItemTemplate":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.CMSGroupContainer");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ItemTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::Windows.UI.Xaml.DataTemplate)(((global::WELNOTIA.App.Controls.CMSGroupContainer)target).ItemTemplate); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.CMSGroupContainer)target;
                    castedTarget.ItemTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.CMSGroupContainer.IsHeaderClickEnable":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.CMSGroupContainer");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsHeaderClickEnable", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.Controls.CMSGroupContainer)target).IsHeaderClickEnable); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.CMSGroupContainer)target;
                    castedTarget.IsHeaderClickEnable = (bool)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.CMSGroupContainer.HeaderVisibility":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.CMSGroupContainer");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "HeaderVisibility", "Windows.UI.Xaml.Visibility");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::Windows.UI.Xaml.Visibility)(((global::WELNOTIA.App.Controls.CMSGroupContainer)target).HeaderVisibility); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.CMSGroupContainer)target;
                    castedTarget.HeaderVisibility = (global::Windows.UI.Xaml.Visibility)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.CMSGroupContainer.WideBannerItemTemplate":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.CMSGroupContainer");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "WideBannerItemTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::Windows.UI.Xaml.DataTemplate)(((global::WELNOTIA.App.Controls.CMSGroupContainer)target).WideBannerItemTemplate); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.CMSGroupContainer)target;
                    castedTarget.WideBannerItemTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.CMSGroupContainer.WideBannerItem":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.CMSGroupContainer");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "WideBannerItem", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::System.Object)(((global::WELNOTIA.App.Controls.CMSGroupContainer)target).WideBannerItem); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.CMSGroupContainer)target;
                    castedTarget.WideBannerItem = (global::System.Object)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.CMSGroupContainer.NarrowBannerItemTemplate":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.CMSGroupContainer");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "NarrowBannerItemTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::Windows.UI.Xaml.DataTemplate)(((global::WELNOTIA.App.Controls.CMSGroupContainer)target).NarrowBannerItemTemplate); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.CMSGroupContainer)target;
                    castedTarget.NarrowBannerItemTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.CMSGroupContainer.NarrowBannerItem":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.CMSGroupContainer");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "NarrowBannerItem", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::System.Object)(((global::WELNOTIA.App.Controls.CMSGroupContainer)target).NarrowBannerItem); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.CMSGroupContainer)target;
                    castedTarget.NarrowBannerItem = (global::System.Object)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.HomePageViewModel.SlideItems":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.HomePageViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "SlideItems", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.RecommendViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.RecommendViewModel>)(((global::WELNOTIA.App.ViewModel.HomePageViewModel)target).SlideItems); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.HomePageViewModel.RecommendGroups":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.HomePageViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "RecommendGroups", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.RecommendGroupViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.RecommendGroupViewModel>)(((global::WELNOTIA.App.ViewModel.HomePageViewModel)target).RecommendGroups); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.HomePageViewModel.Categories":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.HomePageViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Categories", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.CategoryItemViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.CategoryItemViewModel>)(((global::WELNOTIA.App.ViewModel.HomePageViewModel)target).Categories); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.CategoryItemViewModel.ID":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.CategoryItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ID", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.CategoryItemViewModel)target).ID); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.CategoryItemViewModel.Title":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.CategoryItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Title", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.CategoryItemViewModel)target).Title); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.CategoryItemViewModel.Icon":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.CategoryItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Icon", "System.Uri");
                xamlMember.Getter = (object target) => { return (global::System.Uri)(((global::WELNOTIA.App.ViewModel.CategoryItemViewModel)target).Icon); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.CategoryItemViewModel.NavCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.CategoryItemViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "NavCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.CategoryItemViewModel)target).NavCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.HomePageViewModel.IsLoading":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.HomePageViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsLoading", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.HomePageViewModel)target).IsLoading); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.HomePageViewModel)target;
                    castedTarget.IsLoading = (bool)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.HomePageViewModel.Tips":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.HomePageViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Tips", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.HomePageViewModel)target).Tips); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.HomePageViewModel.AutoLoadCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.HomePageViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "AutoLoadCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.HomePageViewModel)target).AutoLoadCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.HomePageViewModel.RefreshCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.HomePageViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "RefreshCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.HomePageViewModel)target).RefreshCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.PreviewSyncViewModel.IsMoreFavorite":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.PreviewSyncViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsMoreFavorite", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.PreviewSyncViewModel)target).IsMoreFavorite); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.PreviewSyncViewModel.IsMoreRecent":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.PreviewSyncViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsMoreRecent", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.PreviewSyncViewModel)target).IsMoreRecent); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.PreviewSyncViewModel.Favorites":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.PreviewSyncViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Favorites", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.SyncItemViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.SyncItemViewModel>)(((global::WELNOTIA.App.ViewModel.PreviewSyncViewModel)target).Favorites); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.PreviewSyncViewModel.Recent":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.PreviewSyncViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Recent", "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.SyncItemViewModel>");
                xamlMember.Getter = (object target) => { return (global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.SyncItemViewModel>)(((global::WELNOTIA.App.ViewModel.PreviewSyncViewModel)target).Recent); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.PreviewSyncViewModel.IsLoading":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.PreviewSyncViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsLoading", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.PreviewSyncViewModel)target).IsLoading); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.PreviewSyncViewModel)target;
                    castedTarget.IsLoading = (bool)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.PreviewSyncViewModel.FavoriteTips":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.PreviewSyncViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "FavoriteTips", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.PreviewSyncViewModel)target).FavoriteTips); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.PreviewSyncViewModel.RecentTips":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.PreviewSyncViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "RecentTips", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.PreviewSyncViewModel)target).RecentTips); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.PreviewSyncViewModel.LoadCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.PreviewSyncViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "LoadCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.PreviewSyncViewModel)target).LoadCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.AccountViewModel.UserName":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.AccountViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "UserName", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.AccountViewModel)target).UserName); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.AccountViewModel.NickName":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.AccountViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "NickName", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.AccountViewModel)target).NickName); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.AccountViewModel)target;
                    castedTarget.NickName = (string)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.AccountViewModel.Portrait":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.AccountViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Portrait", "System.Uri");
                xamlMember.Getter = (object target) => { return (global::System.Uri)(((global::WELNOTIA.App.ViewModel.AccountViewModel)target).Portrait); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.AccountViewModel)target;
                    castedTarget.Portrait = (global::System.Uri)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.AccountViewModel.Level":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.AccountViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Level", "Int32");
                xamlMember.Getter = (object target) => { return (int)(((global::WELNOTIA.App.ViewModel.AccountViewModel)target).Level); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.AccountViewModel)target;
                    castedTarget.Level = (int)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.AccountViewModel.Grade":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.AccountViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Grade", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.AccountViewModel)target).Grade); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.AccountViewModel)target;
                    castedTarget.Grade = (string)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.AccountViewModel.Experience":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.AccountViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Experience", "Int32");
                xamlMember.Getter = (object target) => { return (int)(((global::WELNOTIA.App.ViewModel.AccountViewModel)target).Experience); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.AccountViewModel)target;
                    castedTarget.Experience = (int)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.AccountViewModel.CreateTime":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.AccountViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "CreateTime", "System.DateTime");
                xamlMember.Getter = (object target) => { return (global::System.DateTime)(((global::WELNOTIA.App.ViewModel.AccountViewModel)target).CreateTime); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.AccountViewModel)target;
                    castedTarget.CreateTime = (global::System.DateTime)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.AccountViewModel.IsVip":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.AccountViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsVip", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.AccountViewModel)target).IsVip); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.AccountViewModel)target;
                    castedTarget.IsVip = (bool)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.AccountViewModel.IsLoading":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.AccountViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsLoading", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.AccountViewModel)target).IsLoading); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.ViewModel.AccountViewModel)target;
                    castedTarget.IsLoading = (bool)value;
                } ;
                break;
            case "WELNOTIA.App.ViewModel.AccountViewModel.Tips":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.AccountViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Tips", "String");
                xamlMember.Getter = (object target) => { return (string)(((global::WELNOTIA.App.ViewModel.AccountViewModel)target).Tips); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.AccountViewModel.IsLoggedIn":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.AccountViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsLoggedIn", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.ViewModel.AccountViewModel)target).IsLoggedIn); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.AccountViewModel.LogOffCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.AccountViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "LogOffCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.AccountViewModel)target).LogOffCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.ViewModel.AccountViewModel.LoadProfileCommand":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.ViewModel.AccountViewModel");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "LoadProfileCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = (object target) => { return (global::System.Windows.Input.ICommand)(((global::WELNOTIA.App.ViewModel.AccountViewModel)target).LoadProfileCommand); } ;
                xamlMember.SetIsReadOnly();
                break;
            case "WELNOTIA.App.Controls.Flip.Items":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.Flip");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "Items", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::System.Object)(((global::WELNOTIA.App.Controls.Flip)target).Items); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.Flip)target;
                    castedTarget.Items = (global::System.Object)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.Flip.ContentTemplate":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.Flip");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ContentTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::Windows.UI.Xaml.DataTemplate)(((global::WELNOTIA.App.Controls.Flip)target).ContentTemplate); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.Flip)target;
                    castedTarget.ContentTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
                } ;
                break;
            case "WELNOTIA.App.Controls.Flip.ThumbTemplate":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Controls.Flip");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "ThumbTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = (object target) => { return (global::Windows.UI.Xaml.DataTemplate)(((global::WELNOTIA.App.Controls.Flip)target).ThumbTemplate); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Controls.Flip)target;
                    castedTarget.ThumbTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
                } ;
                break;
            case "WELNOTIA.App.Converter.BooleanToVisibilityConverter.IsReversed":
                userType = (global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WELNOTIA.App.Converter.BooleanToVisibilityConverter");
                xamlMember = new global::WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo.XamlMember(this, "IsReversed", "Boolean");
                xamlMember.Getter = (object target) => { return (bool)(((global::WELNOTIA.App.Converter.BooleanToVisibilityConverter)target).IsReversed); } ;
                xamlMember.Setter = (object target, object value) =>
                {
                    var castedTarget = (global::WELNOTIA.App.Converter.BooleanToVisibilityConverter)target;
                    castedTarget.IsReversed = (bool)value;
                } ;
                break;
            }
            return xamlMember;
        }
    }
}

#pragma warning restore 1591
