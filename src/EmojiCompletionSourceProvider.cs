/*
 * Exported through MEF for the text content type. Each view gets one EmojiCompletionSource, kept
 * as a singleton in the view's properties, so later calls reuse it and its cached items.
 */
using System.ComponentModel.Composition;
using Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Utilities;

namespace EmojiSense
{
    [Export(typeof(IAsyncCompletionSourceProvider))]
    [ContentType("text")]
    [Name("Emoji completion")]
    internal class EmojiCompletionSourceProvider : IAsyncCompletionSourceProvider
    {
        public IAsyncCompletionSource GetOrCreate(ITextView textView)
        {
            return textView.Properties.GetOrCreateSingletonProperty(() => new EmojiCompletionSource());
        }
    }
}
