// Stand-in for Android's views and widgets (Android.Views, Android.Widget, Android.Text): the views
// that the app's layouts and code use, their events, and toasts, handed to AndroidHost.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum WindowFeatures { NoTitle = 1 }

    public class Window
    {
        public bool RequestFeature(WindowFeatures featureId) => true;
    }

    public class View
    {
        public View(Context context) { }

        public int Id { get; set; }
        public bool Enabled { get; set; } = true;
        public ViewStates Visibility { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public event EventHandler Click;

        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public void SetBackgroundResource(int resid) => AndroidHost.Resource(resid);

        internal virtual IEnumerable<View> Tree() => new[] { this };
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public class LayoutParams { }

        public void AddView(View child) => children.Add(child);

        internal override IEnumerable<View> Tree() => base.Tree().Concat(children.SelectMany(c => c.Tree()));
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }

        public string Text
        {
            get => text;
            set
            {
                text = value;
                TextChanged?.Invoke(this, new TextChangedEventArgs());
            }
        }

        public float TextSize { get; set; }
        public Color TextColor { get; private set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public void SetTextColor(Color color) => TextColor = color;
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class CompoundButton : Button
    {
        bool isChecked;

        public CompoundButton(Context context) : base(context) { }

        public class CheckedChangeEventArgs : EventArgs { }

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs());
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }

        public void SetButtonDrawable(int resid) => AndroidHost.Resource(resid);
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public void SetImageResource(int resId) => AndroidHost.Resource(resId);
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            /// <summary>
            /// The source's width and height are not copied, unlike Android's constructor.
            /// </summary>
            public LayoutParams(ViewGroup.LayoutParams source) { }

            public int LeftMargin, TopMargin, RightMargin, BottomMargin;

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    /// <summary>
    /// Views can be added to it, unlike Android's AdapterView, whose AddView throws.
    /// </summary>
    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(int position) { Position = position; }

            public int Position { get; }
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context) { }

        public ArrayAdapter Adapter { get; set; }
        public int SelectedItemPosition { get; private set; }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            // ItemSelected fires at once, and fires again for an unchanged position. It never
            // fires by itself when an adapter is set, unlike Android, which skips an unchanged
            // selection and reports the first item after layout.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));
        }
    }

    public class ArrayAdapter
    {
        internal ArrayAdapter(IEnumerable<object> items) { Items = items.ToList(); }

        public IReadOnlyList<object> Items { get; }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(objects.Cast<object>()) { }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast
    {
        string text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };

        public void Show() => AndroidHost.Toasts.Add(text);
    }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs { }
}
