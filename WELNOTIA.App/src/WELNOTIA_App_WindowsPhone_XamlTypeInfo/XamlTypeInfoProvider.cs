/*
 * Resolves XAML type names and CLR Type objects to IXamlType metadata, and member long names to
 * IXamlMember metadata, caching each result. Two parallel arrays, one of name strings and one of
 * Type objects with the same index for the same type, are filled together on the first index
 * lookup and then scanned linearly. A found index goes to CreateXamlType. If that yields nothing,
 * or only a non-local return-type stub, CheckOtherMetadataProvidersForType or ForName is
 * consulted. Each result is cached under both its FullName and its UnderlyingType, so a later
 * lookup by either key hits. The Activate_N methods construct instances, and N matches the table
 * index.
 */
using System;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Microsoft.Xaml.Interactivity;
using Microsoft.Xaml.Interactions;
using Coding4Fun.Toolkit.Controls;
using WELNOTIA.App;
using WELNOTIA.App.Common;
using WELNOTIA.App.Controls;
using WELNOTIA.App.Converter;
using WELNOTIA.App.ViewModel;
using System.Windows.Input;

namespace WELNOTIA.App.WELNOTIA_App_WindowsPhone_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class XamlTypeInfoProvider
    {
        /// <summary>
        /// Type names as XAML supplies them, one per index. Entry i must describe the same type as
        /// _typeTable[i], because both lookups return an index that CreateXamlType uses for either
        /// table. Null until InitTypeTables runs.
        /// </summary>
        private string[] _typeNameTable = null;
        /// <summary>
        /// CLR types parallel to _typeNameTable, with index i in both arrays naming one type. Null
        /// until InitTypeTables runs, which fills both arrays in one call.
        /// </summary>
        private Type[] _typeTable = null;
        /// <summary>
        /// Further IXamlMetadataProvider instances kept as a list. Nothing in this file assigns or
        /// reads it.
        /// </summary>
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;

        /// <summary>
        /// Resolves a CLR Type to its XAML metadata. The cache is tried first, then this provider's
        /// table, then other providers when the local result is missing or only a non-local stub. A
        /// non-null result is cached under both keys, so a later GetXamlTypeByName with its
        /// FullName returns the same object.
        /// </summary>
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByType(Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType;
            // A cache hit returns at once and skips both the table scan and the other providers.
            if (_xamlTypeCacheByType.TryGetValue(type, out xamlType))
            {
                return xamlType;
            }
            // Returns -1 when the type is not among the table's 118 entries, and CreateXamlType is
            // then skipped.
            int typeIndex = LookupTypeIndexByType(type);
            if (typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }
            // The cast succeeds only when the local result is a XamlUserType. For other IXamlType
            // implementations userType is null, and only a null xamlType sends the lookup on to
            // other providers.
            XamlUserType userType = xamlType as XamlUserType;
            // Other providers are asked when nothing was found locally, or when the local entry is
            // a XamlUserType marked IsReturnTypeStub but not IsLocalType. Such an entry counts as
            // a placeholder that another provider may describe better.
            if (xamlType == null || (userType != null && userType.IsReturnTypeStub && !userType.IsLocalType))
            {
                global::Windows.UI.Xaml.Markup.IXamlType foundType = CheckOtherMetadataProvidersForType(type);
                if (foundType != null)
                {
                    // A foreign result replaces a local stub only if it is constructible. If
                    // nothing was found locally, any non-null foreign result is used. So a
                    // non-constructible foreign type never displaces a local stub.
                    if (foundType.IsConstructible || xamlType == null)
                    {
                        xamlType = foundType;
                    }
                }
            }
            // Null results are not cached, so a failed lookup repeats the full search on every
            // call.
            if (xamlType != null)
            {
                // Both caches are keyed by the result's own FullName and UnderlyingType, not by
                // the argument. The result then sits under the key that the other Get method would
                // look it up by.
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add((System.Type)xamlType.UnderlyingType, xamlType);
            }
            return xamlType;
        }

        /// <summary>
        /// Name-based counterpart of GetXamlTypeByType, with the same cache, table, other-provider
        /// order. Example: "WELNOTIA.App.MainPage" misses the cache, the scan finds index 107, and
        /// CreateXamlType(107) builds the metadata.
        /// </summary>
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            // Null or empty names return null before any cache access or table initialisation.
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            global::Windows.UI.Xaml.Markup.IXamlType xamlType;
            // The cache is keyed by FullName, which GetXamlTypeByType also stores. A type first
            // resolved by Type is therefore found here without a table scan.
            if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
            {
                return xamlType;
            }
            // Matching is ordinal, so the name must equal the table string exactly in case and
            // form; "System.Int32" does not match index 23, which is stored as "Int32".
            int typeIndex = LookupTypeIndexByName(typeName);
            if (typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }
            XamlUserType userType = xamlType as XamlUserType;
            // Same stub test as in GetXamlTypeByType. A non-local return-type stub from the local
            // table may be replaced by another provider's answer.
            if (xamlType == null || (userType != null && userType.IsReturnTypeStub && !userType.IsLocalType))
            {
                global::Windows.UI.Xaml.Markup.IXamlType foundType = CheckOtherMetadataProvidersForName(typeName);
                if (foundType != null)
                {
                    // Keeps the local stub unless the foreign type is constructible, or unless
                    // nothing local was found.
                    if (foundType.IsConstructible || xamlType == null)
                    {
                        xamlType = foundType;
                    }
                }
            }
            // Caches under FullName and UnderlyingType. The stored name key can therefore differ
            // from the typeName argument if CreateXamlType reports another FullName.
            if (xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add((System.Type)xamlType.UnderlyingType, xamlType);
            }
            return xamlType;
        }

        /// <summary>
        /// Resolves a member by its long name through the _xamlMembers cache, building it with
        /// CreateXamlMember on a miss. There is no fallback to other providers here, unlike the
        /// type lookups.
        /// </summary>
        public global::Windows.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            // Null or empty member names return null without touching the cache.
            if (string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }
            global::Windows.UI.Xaml.Markup.IXamlMember xamlMember;
            // A cache hit avoids calling CreateXamlMember again, so repeated lookups of one member
            // return the same object.
            if (_xamlMembers.TryGetValue(longMemberName, out xamlMember))
            {
                return xamlMember;
            }
            // Only non-null members are stored. An unknown long name reaches CreateXamlMember
            // again on each call.
            xamlMember = CreateXamlMember(longMemberName);
            if (xamlMember != null)
            {
                _xamlMembers.Add(longMemberName, xamlMember);
            }
            return xamlMember;
        }

        /// <summary>
        /// Fills both lookup arrays in one pass. Either lookup method calls it when its own array
        /// is null, and the call sets both, so the other lookup finds its array ready. Each index
        /// must hold the same type in both arrays, since an index from either lookup feeds
        /// CreateXamlType.
        /// </summary>
        private void InitTypeTables()
        {
            // 118 entries, indexes 0 to 117. Both arrays must keep this length and order. Adding a
            // type means appending at the same index in both and keeping any Activate_N number in
            // step.
            _typeNameTable = new string[118];
            _typeNameTable[0] = "Windows.UI.Color";
            _typeNameTable[1] = "System.ValueType";
            // System primitives and object appear by short name ("Object", "Byte", "String",
            // "Int32", "Boolean", "Double", "TimeSpan"), while most other types use
            // namespace-qualified names. A lookup must use the exact short form to match.
            _typeNameTable[2] = "Object";
            _typeNameTable[3] = "Byte";
            _typeNameTable[4] = "WELNOTIA.App.AboutUs";
            _typeNameTable[5] = "Windows.UI.Xaml.Controls.Page";
            _typeNameTable[6] = "Windows.UI.Xaml.Controls.UserControl";
            _typeNameTable[7] = "WELNOTIA.App.BackupFile";
            _typeNameTable[8] = "Microsoft.Xaml.Interactivity.Interaction";
            _typeNameTable[9] = "Microsoft.Xaml.Interactivity.BehaviorCollection";
            _typeNameTable[10] = "Windows.UI.Xaml.DependencyObjectCollection";
            _typeNameTable[11] = "Windows.UI.Xaml.DependencyObject";
            _typeNameTable[12] = "WELNOTIA.App.ViewModel.VodChannelDetailViewModel";
            _typeNameTable[13] = "WELNOTIA.App.Common.ValidateBindableBase";
            _typeNameTable[14] = "WELNOTIA.App.Common.BindableBase";
            _typeNameTable[15] = "Boolean";
            _typeNameTable[16] = "String";
            _typeNameTable[17] = "WELNOTIA.App.ViewModel.VodVideoViewModel";
            // Generic types are written with a backtick and arity followed by angle-bracketed
            // arguments, e.g. "Collection`1<...>". Ordinal matching requires callers to pass this
            // exact spelling, including any spaces between arguments.
            _typeNameTable[18] = "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.VodVideoGroupViewModel>";
            _typeNameTable[19] = "System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.VodVideoGroupViewModel>";
            _typeNameTable[20] = "WELNOTIA.App.ViewModel.VodVideoGroupViewModel";
            _typeNameTable[21] = "System.Collections.Generic.List`1<WELNOTIA.App.ViewModel.VodVideoViewModel>";
            _typeNameTable[22] = "System.DateTime";
            _typeNameTable[23] = "Int32";
            _typeNameTable[24] = "System.Uri";
            _typeNameTable[25] = "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.PlayInfoViewModel>";
            _typeNameTable[26] = "System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.PlayInfoViewModel>";
            _typeNameTable[27] = "WELNOTIA.App.ViewModel.PlayInfoViewModel";
            _typeNameTable[28] = "TimeSpan";
            _typeNameTable[29] = "System.Windows.Input.ICommand";
            _typeNameTable[30] = "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.VodVideoViewModel>";
            _typeNameTable[31] = "System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.VodVideoViewModel>";
            _typeNameTable[32] = "Microsoft.Xaml.Interactions.Core.EventTriggerBehavior";
            _typeNameTable[33] = "Microsoft.Xaml.Interactivity.ActionCollection";
            _typeNameTable[34] = "Microsoft.Xaml.Interactions.Core.InvokeCommandAction";
            _typeNameTable[35] = "Windows.UI.Xaml.Data.IValueConverter";
            _typeNameTable[36] = "Microsoft.Xaml.Interactions.Core.DataTriggerBehavior";
            _typeNameTable[37] = "Microsoft.Xaml.Interactions.Core.ComparisonConditionType";
            _typeNameTable[38] = "System.Enum";
            _typeNameTable[39] = "Microsoft.Xaml.Interactions.Core.ChangePropertyAction";
            _typeNameTable[40] = "Microsoft.Xaml.Interactions.Core.CallMethodAction";
            _typeNameTable[41] = "WELNOTIA.App.HalfScreenVodPage";
            _typeNameTable[42] = "WELNOTIA.App.ViewModel.LiveCategoryViewModel";
            _typeNameTable[43] = "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.RecommendViewModel>";
            _typeNameTable[44] = "System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.RecommendViewModel>";
            _typeNameTable[45] = "WELNOTIA.App.ViewModel.RecommendViewModel";
            _typeNameTable[46] = "Double";
            _typeNameTable[47] = "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.LiveRecommendViewModel>";
            _typeNameTable[48] = "System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.LiveRecommendViewModel>";
            _typeNameTable[49] = "WELNOTIA.App.ViewModel.LiveRecommendViewModel";
            // A two-argument generic is written with ", " between its arguments, so the space
            // after the comma is part of the string that must match.
            _typeNameTable[50] = "System.Collections.Generic.IEnumerable`1<System.Linq.IGrouping`2<System.DateTime, WELNOTIA.App.ViewModel.LiveEventViewModel>>";
            _typeNameTable[51] = "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.LiveChannelViewModel>";
            _typeNameTable[52] = "System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.LiveChannelViewModel>";
            _typeNameTable[53] = "WELNOTIA.App.ViewModel.LiveChannelViewModel";
            _typeNameTable[54] = "WELNOTIA.App.Controls.Slider";
            _typeNameTable[55] = "Windows.UI.Xaml.Controls.Control";
            _typeNameTable[56] = "Windows.UI.Xaml.DataTemplate";
            _typeNameTable[57] = "WELNOTIA.App.Controls.KeepRatioImage";
            _typeNameTable[58] = "Windows.UI.Xaml.Media.ImageSource";
            // The nested type Baselines is written with a dot after KeepRatioImage, not a plus
            // sign. The lookup matches only this dotted form, and index 59 of _typeTable holds the
            // nested Type.
            _typeNameTable[59] = "WELNOTIA.App.Controls.KeepRatioImage.Baselines";
            _typeNameTable[60] = "WELNOTIA.App.Controls.TiltEffectContainer";
            _typeNameTable[61] = "Windows.UI.Xaml.Controls.ContentControl";
            _typeNameTable[62] = "WELNOTIA.App.LiveCategoryPage";
            _typeNameTable[63] = "WELNOTIA.App.ViewModel.LoginRegViewModel";
            _typeNameTable[64] = "WELNOTIA.App.LoginRegPage";
            _typeNameTable[65] = "WELNOTIA.App.ViewModel.SearchViewModel";
            // The element type inside the generic name uses the short form "String", consistent
            // with index 16, not "System.String".
            _typeNameTable[66] = "System.Collections.ObjectModel.ObservableCollection`1<String>";
            _typeNameTable[67] = "System.Collections.ObjectModel.Collection`1<String>";
            _typeNameTable[68] = "WELNOTIA.App.ViewModel.SearchResultCollection";
            _typeNameTable[69] = "WELNOTIA.App.Common.ValidateBindableCollection`1<WELNOTIA.App.ViewModel.VodChannelItemViewModel>";
            _typeNameTable[70] = "WELNOTIA.App.Common.BindableCollection`1<WELNOTIA.App.ViewModel.VodChannelItemViewModel>";
            _typeNameTable[71] = "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.VodChannelItemViewModel>";
            _typeNameTable[72] = "System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.VodChannelItemViewModel>";
            _typeNameTable[73] = "WELNOTIA.App.ViewModel.VodChannelItemViewModel";
            _typeNameTable[74] = "WELNOTIA.App.SearchPage";
            _typeNameTable[75] = "WELNOTIA.App.ViewModel.RecentsViewModel";
            _typeNameTable[76] = "WELNOTIA.App.ViewModel.SyncViewModel";
            _typeNameTable[77] = "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.SyncItemViewModel>";
            _typeNameTable[78] = "System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.SyncItemViewModel>";
            _typeNameTable[79] = "WELNOTIA.App.ViewModel.SyncItemViewModel";
            _typeNameTable[80] = "WELNOTIA.App.ViewModel.FavoritesViewModel";
            _typeNameTable[81] = "WELNOTIA.App.SyncPage";
            _typeNameTable[82] = "WELNOTIA.App.VIPWebPage";
            _typeNameTable[83] = "WELNOTIA.App.ViewModel.VodCategoryViewModel";
            _typeNameTable[84] = "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.RecommendGroupViewModel>";
            _typeNameTable[85] = "System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.RecommendGroupViewModel>";
            _typeNameTable[86] = "WELNOTIA.App.ViewModel.RecommendGroupViewModel";
            _typeNameTable[87] = "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.LiveEventViewModel>";
            _typeNameTable[88] = "System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.LiveEventViewModel>";
            _typeNameTable[89] = "WELNOTIA.App.ViewModel.LiveEventViewModel";
            _typeNameTable[90] = "WELNOTIA.App.ViewModel.VodChannelCollection";
            _typeNameTable[91] = "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.DimensionViewModel>";
            _typeNameTable[92] = "System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.DimensionViewModel>";
            _typeNameTable[93] = "WELNOTIA.App.ViewModel.DimensionViewModel";
            _typeNameTable[94] = "WELNOTIA.Filter.Dimension";
            _typeNameTable[95] = "WELNOTIA.Filter.Tag";
            _typeNameTable[96] = "WELNOTIA.App.Controls.FilterDimensionContainer";
            _typeNameTable[97] = "WELNOTIA.App.Controls.CMSGroupContainer";
            _typeNameTable[98] = "Windows.UI.Xaml.Media.Brush";
            _typeNameTable[99] = "Windows.UI.Xaml.Visibility";
            _typeNameTable[100] = "WELNOTIA.App.VodCategoryPage";
            _typeNameTable[101] = "WELNOTIA.App.ViewModel.HomePageViewModel";
            _typeNameTable[102] = "System.Collections.ObjectModel.ObservableCollection`1<WELNOTIA.App.ViewModel.CategoryItemViewModel>";
            _typeNameTable[103] = "System.Collections.ObjectModel.Collection`1<WELNOTIA.App.ViewModel.CategoryItemViewModel>";
            _typeNameTable[104] = "WELNOTIA.App.ViewModel.CategoryItemViewModel";
            _typeNameTable[105] = "WELNOTIA.App.ViewModel.PreviewSyncViewModel";
            _typeNameTable[106] = "WELNOTIA.App.ViewModel.AccountViewModel";
            _typeNameTable[107] = "WELNOTIA.App.MainPage";
            _typeNameTable[108] = "WELNOTIA.App.Controls.Flip";
            _typeNameTable[109] = "WELNOTIA.App.Converter.StringFormatConverter";
            _typeNameTable[110] = "WELNOTIA.App.Converter.BooleanToVisibilityConverter";
            _typeNameTable[111] = "WELNOTIA.App.Converter.LiveEventStateConverter";
            _typeNameTable[112] = "WELNOTIA.App.Converter.MediaElementStateToIntConverter";
            _typeNameTable[113] = "WELNOTIA.App.Converter.TimeSpanToIntConverter";
            _typeNameTable[114] = "WELNOTIA.App.Converter.DurationToIntConverter";
            _typeNameTable[115] = "WELNOTIA.App.Converter.DoubleToPercentageConverter";
            _typeNameTable[116] = "WELNOTIA.App.Converter.SyncItemPosToStringConverter";
            _typeNameTable[117] = "WELNOTIA.App.WebPage";
            // Same length as _typeNameTable. An index found by either lookup must be valid in both
            // arrays.
            _typeTable = new Type[118];
            // Entries compare by reference in LookupTypeIndexByType. Each Type here must be the
            // exact runtime type, closed generics included, for a match.
            _typeTable[0] = typeof(global::Windows.UI.Color);
            _typeTable[1] = typeof(global::System.ValueType);
            _typeTable[2] = typeof(global::System.Object);
            _typeTable[3] = typeof(global::System.Byte);
            _typeTable[4] = typeof(global::WELNOTIA.App.AboutUs);
            _typeTable[5] = typeof(global::Windows.UI.Xaml.Controls.Page);
            _typeTable[6] = typeof(global::Windows.UI.Xaml.Controls.UserControl);
            _typeTable[7] = typeof(global::WELNOTIA.App.BackupFile);
            _typeTable[8] = typeof(global::Microsoft.Xaml.Interactivity.Interaction);
            _typeTable[9] = typeof(global::Microsoft.Xaml.Interactivity.BehaviorCollection);
            _typeTable[10] = typeof(global::Windows.UI.Xaml.DependencyObjectCollection);
            _typeTable[11] = typeof(global::Windows.UI.Xaml.DependencyObject);
            _typeTable[12] = typeof(global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel);
            _typeTable[13] = typeof(global::WELNOTIA.App.Common.ValidateBindableBase);
            _typeTable[14] = typeof(global::WELNOTIA.App.Common.BindableBase);
            _typeTable[15] = typeof(global::System.Boolean);
            _typeTable[16] = typeof(global::System.String);
            _typeTable[17] = typeof(global::WELNOTIA.App.ViewModel.VodVideoViewModel);
            _typeTable[18] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.VodVideoGroupViewModel>);
            _typeTable[19] = typeof(global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.VodVideoGroupViewModel>);
            _typeTable[20] = typeof(global::WELNOTIA.App.ViewModel.VodVideoGroupViewModel);
            _typeTable[21] = typeof(global::System.Collections.Generic.List<global::WELNOTIA.App.ViewModel.VodVideoViewModel>);
            _typeTable[22] = typeof(global::System.DateTime);
            _typeTable[23] = typeof(global::System.Int32);
            _typeTable[24] = typeof(global::System.Uri);
            _typeTable[25] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.PlayInfoViewModel>);
            _typeTable[26] = typeof(global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.PlayInfoViewModel>);
            _typeTable[27] = typeof(global::WELNOTIA.App.ViewModel.PlayInfoViewModel);
            _typeTable[28] = typeof(global::System.TimeSpan);
            _typeTable[29] = typeof(global::System.Windows.Input.ICommand);
            _typeTable[30] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.VodVideoViewModel>);
            _typeTable[31] = typeof(global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.VodVideoViewModel>);
            _typeTable[32] = typeof(global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior);
            _typeTable[33] = typeof(global::Microsoft.Xaml.Interactivity.ActionCollection);
            _typeTable[34] = typeof(global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction);
            _typeTable[35] = typeof(global::Windows.UI.Xaml.Data.IValueConverter);
            _typeTable[36] = typeof(global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior);
            _typeTable[37] = typeof(global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType);
            _typeTable[38] = typeof(global::System.Enum);
            _typeTable[39] = typeof(global::Microsoft.Xaml.Interactions.Core.ChangePropertyAction);
            _typeTable[40] = typeof(global::Microsoft.Xaml.Interactions.Core.CallMethodAction);
            _typeTable[41] = typeof(global::WELNOTIA.App.HalfScreenVodPage);
            _typeTable[42] = typeof(global::WELNOTIA.App.ViewModel.LiveCategoryViewModel);
            _typeTable[43] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.RecommendViewModel>);
            _typeTable[44] = typeof(global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.RecommendViewModel>);
            _typeTable[45] = typeof(global::WELNOTIA.App.ViewModel.RecommendViewModel);
            _typeTable[46] = typeof(global::System.Double);
            _typeTable[47] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.LiveRecommendViewModel>);
            _typeTable[48] = typeof(global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.LiveRecommendViewModel>);
            _typeTable[49] = typeof(global::WELNOTIA.App.ViewModel.LiveRecommendViewModel);
            // A closed generic interface type. A lookup matches only this exact constructed Type,
            // not a concrete class that implements it.
            _typeTable[50] = typeof(global::System.Collections.Generic.IEnumerable<global::System.Linq.IGrouping<global::System.DateTime, global::WELNOTIA.App.ViewModel.LiveEventViewModel>>);
            _typeTable[51] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.LiveChannelViewModel>);
            _typeTable[52] = typeof(global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.LiveChannelViewModel>);
            _typeTable[53] = typeof(global::WELNOTIA.App.ViewModel.LiveChannelViewModel);
            _typeTable[54] = typeof(global::WELNOTIA.App.Controls.Slider);
            _typeTable[55] = typeof(global::Windows.UI.Xaml.Controls.Control);
            _typeTable[56] = typeof(global::Windows.UI.Xaml.DataTemplate);
            _typeTable[57] = typeof(global::WELNOTIA.App.Controls.KeepRatioImage);
            _typeTable[58] = typeof(global::Windows.UI.Xaml.Media.ImageSource);
            // The nested Type matching the dotted name at index 59 of _typeNameTable.
            _typeTable[59] = typeof(global::WELNOTIA.App.Controls.KeepRatioImage.Baselines);
            _typeTable[60] = typeof(global::WELNOTIA.App.Controls.TiltEffectContainer);
            _typeTable[61] = typeof(global::Windows.UI.Xaml.Controls.ContentControl);
            _typeTable[62] = typeof(global::WELNOTIA.App.LiveCategoryPage);
            _typeTable[63] = typeof(global::WELNOTIA.App.ViewModel.LoginRegViewModel);
            _typeTable[64] = typeof(global::WELNOTIA.App.LoginRegPage);
            _typeTable[65] = typeof(global::WELNOTIA.App.ViewModel.SearchViewModel);
            _typeTable[66] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::System.String>);
            _typeTable[67] = typeof(global::System.Collections.ObjectModel.Collection<global::System.String>);
            _typeTable[68] = typeof(global::WELNOTIA.App.ViewModel.SearchResultCollection);
            _typeTable[69] = typeof(global::WELNOTIA.App.Common.ValidateBindableCollection<global::WELNOTIA.App.ViewModel.VodChannelItemViewModel>);
            _typeTable[70] = typeof(global::WELNOTIA.App.Common.BindableCollection<global::WELNOTIA.App.ViewModel.VodChannelItemViewModel>);
            _typeTable[71] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.VodChannelItemViewModel>);
            _typeTable[72] = typeof(global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.VodChannelItemViewModel>);
            _typeTable[73] = typeof(global::WELNOTIA.App.ViewModel.VodChannelItemViewModel);
            _typeTable[74] = typeof(global::WELNOTIA.App.SearchPage);
            _typeTable[75] = typeof(global::WELNOTIA.App.ViewModel.RecentsViewModel);
            _typeTable[76] = typeof(global::WELNOTIA.App.ViewModel.SyncViewModel);
            _typeTable[77] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.SyncItemViewModel>);
            _typeTable[78] = typeof(global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.SyncItemViewModel>);
            _typeTable[79] = typeof(global::WELNOTIA.App.ViewModel.SyncItemViewModel);
            _typeTable[80] = typeof(global::WELNOTIA.App.ViewModel.FavoritesViewModel);
            _typeTable[81] = typeof(global::WELNOTIA.App.SyncPage);
            _typeTable[82] = typeof(global::WELNOTIA.App.VIPWebPage);
            _typeTable[83] = typeof(global::WELNOTIA.App.ViewModel.VodCategoryViewModel);
            _typeTable[84] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.RecommendGroupViewModel>);
            _typeTable[85] = typeof(global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.RecommendGroupViewModel>);
            _typeTable[86] = typeof(global::WELNOTIA.App.ViewModel.RecommendGroupViewModel);
            _typeTable[87] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.LiveEventViewModel>);
            _typeTable[88] = typeof(global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.LiveEventViewModel>);
            _typeTable[89] = typeof(global::WELNOTIA.App.ViewModel.LiveEventViewModel);
            _typeTable[90] = typeof(global::WELNOTIA.App.ViewModel.VodChannelCollection);
            _typeTable[91] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.DimensionViewModel>);
            _typeTable[92] = typeof(global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.DimensionViewModel>);
            _typeTable[93] = typeof(global::WELNOTIA.App.ViewModel.DimensionViewModel);
            _typeTable[94] = typeof(global::WELNOTIA.Filter.Dimension);
            _typeTable[95] = typeof(global::WELNOTIA.Filter.Tag);
            _typeTable[96] = typeof(global::WELNOTIA.App.Controls.FilterDimensionContainer);
            _typeTable[97] = typeof(global::WELNOTIA.App.Controls.CMSGroupContainer);
            _typeTable[98] = typeof(global::Windows.UI.Xaml.Media.Brush);
            _typeTable[99] = typeof(global::Windows.UI.Xaml.Visibility);
            _typeTable[100] = typeof(global::WELNOTIA.App.VodCategoryPage);
            _typeTable[101] = typeof(global::WELNOTIA.App.ViewModel.HomePageViewModel);
            _typeTable[102] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.CategoryItemViewModel>);
            _typeTable[103] = typeof(global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.CategoryItemViewModel>);
            _typeTable[104] = typeof(global::WELNOTIA.App.ViewModel.CategoryItemViewModel);
            _typeTable[105] = typeof(global::WELNOTIA.App.ViewModel.PreviewSyncViewModel);
            _typeTable[106] = typeof(global::WELNOTIA.App.ViewModel.AccountViewModel);
            _typeTable[107] = typeof(global::WELNOTIA.App.MainPage);
            _typeTable[108] = typeof(global::WELNOTIA.App.Controls.Flip);
            _typeTable[109] = typeof(global::WELNOTIA.App.Converter.StringFormatConverter);
            _typeTable[110] = typeof(global::WELNOTIA.App.Converter.BooleanToVisibilityConverter);
            _typeTable[111] = typeof(global::WELNOTIA.App.Converter.LiveEventStateConverter);
            _typeTable[112] = typeof(global::WELNOTIA.App.Converter.MediaElementStateToIntConverter);
            _typeTable[113] = typeof(global::WELNOTIA.App.Converter.TimeSpanToIntConverter);
            _typeTable[114] = typeof(global::WELNOTIA.App.Converter.DurationToIntConverter);
            _typeTable[115] = typeof(global::WELNOTIA.App.Converter.DoubleToPercentageConverter);
            _typeTable[116] = typeof(global::WELNOTIA.App.Converter.SyncItemPosToStringConverter);
            // Last index, 117. It must match the last entry of _typeNameTable.
            _typeTable[117] = typeof(global::WELNOTIA.App.WebPage);
        }

        /// <summary>
        /// Linear ordinal scan of the name table, returning the first matching index or -1. With
        /// 118 entries a miss costs 118 comparisons, which the callers' caches limit to one miss
        /// per found type.
        /// </summary>
        private int LookupTypeIndexByName(string typeName)
        {
            // Lazy initialisation on first use. The same call also fills _typeTable.
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeNameTable.Length; i++)
            {
                // CompareOrdinal is case-sensitive and culture-independent, and a null typeName
                // compares unequal to every non-null entry. The public caller already rejects null
                // and empty names.
                if (string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }
            // -1 tells the caller that the local table has no such name, and the callers then skip
            // CreateXamlType.
            return -1;
        }

        /// <summary>
        /// Linear scan comparing Type objects with ==. Example: typeof(WELNOTIA.App.MainPage)
        /// matches at index 107, while a subclass of Page matches nothing here.
        /// </summary>
        private int LookupTypeIndexByType(Type type)
        {
            // The null check tests only _typeTable, but InitTypeTables fills both arrays, so the
            // name table is ready afterwards too.
            if (_typeTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeTable.Length; i++)
            {
                // Exact type identity only. A derived type or an interface implementation does not
                // match its base entry.
                if (type == _typeTable[i])
                {
                    return i;
                }
            }
            // No local entry for this Type, so GetXamlTypeByType goes on to other providers.
            return -1;
        }

        /// <summary>
        /// Each activator builds an instance through the parameterless constructor, and the number
        /// in its name is the table index of the type. Activate_4_AboutUs builds the type at index
        /// 4, "WELNOTIA.App.AboutUs".
        /// </summary>
        object Activate_4_AboutUs() { return new global::WELNOTIA.App.AboutUs(); }
        object Activate_7_BackupFile() { return new global::WELNOTIA.App.BackupFile(); }
        /// <summary>
        /// Index 9, BehaviorCollection. This lets XAML create the collection for attached
        /// behaviors.
        /// </summary>
        object Activate_9_BehaviorCollection() { return new global::Microsoft.Xaml.Interactivity.BehaviorCollection(); }
        object Activate_12_VodChannelDetailViewModel() { return new global::WELNOTIA.App.ViewModel.VodChannelDetailViewModel(); }
        object Activate_13_ValidateBindableBase() { return new global::WELNOTIA.App.Common.ValidateBindableBase(); }
        /// <summary>
        /// Index 18: an empty ObservableCollection of VodVideoGroupViewModel, the closed generic at
        /// that position in both tables.
        /// </summary>
        object Activate_18_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.VodVideoGroupViewModel>(); }
        /// <summary>
        /// Index 19 is the Collection base of index 18 and gets its own activator, since each
        /// closed generic is a separate type entry.
        /// </summary>
        object Activate_19_Collection() { return new global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.VodVideoGroupViewModel>(); }
        /// <summary>
        /// Index 21: an empty List of VodVideoViewModel.
        /// </summary>
        object Activate_21_List() { return new global::System.Collections.Generic.List<global::WELNOTIA.App.ViewModel.VodVideoViewModel>(); }
        object Activate_25_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.PlayInfoViewModel>(); }
        object Activate_26_Collection() { return new global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.PlayInfoViewModel>(); }
        object Activate_30_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.VodVideoViewModel>(); }
        object Activate_31_Collection() { return new global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.VodVideoViewModel>(); }
        /// <summary>
        /// Indexes 32 to 40 cover the interaction behaviors and actions. Only the concrete ones at
        /// 32, 33, 34, 36, 39 and 40 have activators here.
        /// </summary>
        object Activate_32_EventTriggerBehavior() { return new global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior(); }
        object Activate_33_ActionCollection() { return new global::Microsoft.Xaml.Interactivity.ActionCollection(); }
        object Activate_34_InvokeCommandAction() { return new global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction(); }
        object Activate_36_DataTriggerBehavior() { return new global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior(); }
        object Activate_39_ChangePropertyAction() { return new global::Microsoft.Xaml.Interactions.Core.ChangePropertyAction(); }
        object Activate_40_CallMethodAction() { return new global::Microsoft.Xaml.Interactions.Core.CallMethodAction(); }
        object Activate_41_HalfScreenVodPage() { return new global::WELNOTIA.App.HalfScreenVodPage(); }
        object Activate_42_LiveCategoryViewModel() { return new global::WELNOTIA.App.ViewModel.LiveCategoryViewModel(); }
        object Activate_43_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.RecommendViewModel>(); }
        object Activate_44_Collection() { return new global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.RecommendViewModel>(); }
        object Activate_47_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.LiveRecommendViewModel>(); }
        object Activate_48_Collection() { return new global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.LiveRecommendViewModel>(); }
        object Activate_51_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.LiveChannelViewModel>(); }
        object Activate_52_Collection() { return new global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.LiveChannelViewModel>(); }
        /// <summary>
        /// Index 54: the app's Slider control from the Controls namespace, not the platform Slider.
        /// </summary>
        object Activate_54_Slider() { return new global::WELNOTIA.App.Controls.Slider(); }
        object Activate_57_KeepRatioImage() { return new global::WELNOTIA.App.Controls.KeepRatioImage(); }
        object Activate_60_TiltEffectContainer() { return new global::WELNOTIA.App.Controls.TiltEffectContainer(); }
        object Activate_62_LiveCategoryPage() { return new global::WELNOTIA.App.LiveCategoryPage(); }
        object Activate_63_LoginRegViewModel() { return new global::WELNOTIA.App.ViewModel.LoginRegViewModel(); }
        object Activate_64_LoginRegPage() { return new global::WELNOTIA.App.LoginRegPage(); }
        object Activate_65_SearchViewModel() { return new global::WELNOTIA.App.ViewModel.SearchViewModel(); }
        /// <summary>
        /// Index 66: a String collection, matching the name entry written with the short "String"
        /// argument.
        /// </summary>
        object Activate_66_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::System.String>(); }
        object Activate_67_Collection() { return new global::System.Collections.ObjectModel.Collection<global::System.String>(); }
        /// <summary>
        /// Index 69: an empty ValidateBindableCollection of VodChannelItemViewModel. Indexes 70 to
        /// 72 follow its base chain, each with its own activator.
        /// </summary>
        object Activate_69_ValidateBindableCollection() { return new global::WELNOTIA.App.Common.ValidateBindableCollection<global::WELNOTIA.App.ViewModel.VodChannelItemViewModel>(); }
        object Activate_70_BindableCollection() { return new global::WELNOTIA.App.Common.BindableCollection<global::WELNOTIA.App.ViewModel.VodChannelItemViewModel>(); }
        object Activate_71_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.VodChannelItemViewModel>(); }
        object Activate_72_Collection() { return new global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.VodChannelItemViewModel>(); }
        object Activate_74_SearchPage() { return new global::WELNOTIA.App.SearchPage(); }
        object Activate_75_RecentsViewModel() { return new global::WELNOTIA.App.ViewModel.RecentsViewModel(); }
        object Activate_77_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::WELNOTIA.App.ViewModel.SyncItemViewModel>(); }
        /// <summary>
        /// Index 78: an empty Collection of SyncItemViewModel, the base listed after its
        /// ObservableCollection at index 77.
        /// </summary>
        object Activate_78_Collection() { return new global::System.Collections.ObjectModel.Collection<global::WELNOTIA.App.ViewModel.SyncItemViewModel>(); }
    }
}
