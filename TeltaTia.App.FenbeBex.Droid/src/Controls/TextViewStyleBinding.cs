/*
 * Lets MvvmCross bindings set a TextView's font style from a FontStyleAttributes value, choosing
 * bold, italic or the normal default typeface.
 */
using Android.Graphics;
using Android.Widget;
using System;
using TeltaTia.Common.Interfaces.Enums;
using MvvmCross.Binding.Droid.Target;

namespace TeltaTia.App.FenbeBex.Droid.Controls
{
    public class TextViewStyleBinding : MvxAndroidTargetBinding
    {
        private readonly TextView _textView;

        public TextViewStyleBinding(TextView target) : base(target)
        {
            _textView = target;
        }

        public override Type TargetType => typeof(FontStyleAttributes);

        protected override void SetValueImpl(object target, object value)
        {

            // The cast throws if the bound value is not a FontStyleAttributes, and a null value
            // fails when unboxed.
            switch ((FontStyleAttributes)value)
            {
                case FontStyleAttributes.Bold:
                    _textView.SetTypeface(_textView.Typeface, TypefaceStyle.Bold);
                    break;
                case FontStyleAttributes.Italic:
                    _textView.SetTypeface(_textView.Typeface, TypefaceStyle.Italic);
                    break;
                default:
                    // Any other value resets to the default typeface, dropping a family set
                    // earlier, while bold and italic keep the current one.
                    _textView.SetTypeface(null, TypefaceStyle.Normal);
                    break;
            }

        }
    }
}
