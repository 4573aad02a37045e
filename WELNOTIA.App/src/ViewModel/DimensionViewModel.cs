/*
 * Keeps a pending tag choice for one filter dimension apart from the dimension's own SelectedTag.
 * The view model's SelectedTag can change freely: Confirm writes it back to the dimension, and
 * Cancel restores the dimension's value. Only tags found in the dimension's Tags are accepted.
 * SelectionChanged reports the old and new tag whenever Setproperty reports a change.
 */
namespace WELNOTIA.App.ViewModel
{
    using WELNOTIA.App.Common;
    using System;
    using System.Linq;

    public class DimensionViewModel : BindableBase
    {
        private WELNOTIA.Filter.Dimension _dimension;
        private WELNOTIA.Filter.Tag _tag;

        public WELNOTIA.Filter.Dimension Dimension
        {
            get { return _dimension; }
            private set { this.Setproperty(ref _dimension, value); }
        }

        public WELNOTIA.Filter.Tag SelectedTag
        {
            get { return _tag; }
            set
            {
                // Any value not found in Tags is rejected with ArgumentOutOfRangeException. This
                // also applies during construction, so a dimension whose SelectedTag is missing
                // from its Tags cannot be wrapped.
                if (Dimension.Tags.Contains(value))
                {
                    var oldTag = _tag;
                    if (this.Setproperty(ref _tag, value))
                    {
                        OnSelectionChanged(oldTag, value);
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        public event EventHandler<SelectedTagChangeArgs> SelectionChanged;

        public class SelectedTagChangeArgs : EventArgs
        {
            public WELNOTIA.Filter.Tag OldTag { get; private set; }
            public WELNOTIA.Filter.Tag NewTag { get; private set; }

            public SelectedTagChangeArgs(WELNOTIA.Filter.Tag oldTag, WELNOTIA.Filter.Tag newTag)
            {
                OldTag = oldTag;
                NewTag = newTag;
            }
        }

        private void OnSelectionChanged(WELNOTIA.Filter.Tag oldTag, WELNOTIA.Filter.Tag newTag)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new SelectedTagChangeArgs(oldTag, newTag));
            }
        }

        public DimensionViewModel(WELNOTIA.Filter.Dimension dimension)
        {
            // The field must be set before SelectedTag, because the setter reads Dimension.Tags.
            _dimension = dimension;
            SelectedTag = dimension.SelectedTag;
        }

        public bool Confirm()
        {
            // Returns true only when the pending tag differed and was written back to the
            // dimension.
            if (_dimension.SelectedTag != SelectedTag)
            {
                _dimension.SelectedTag = SelectedTag;
                return true;
            }
            return false;
        }

        public void Cancel()
        {
            // Goes through the setter, so SelectionChanged fires when a differing pending tag is
            // restored.
            this.SelectedTag = _dimension.SelectedTag;
        }
    }
}
