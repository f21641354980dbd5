// Stand-in for a text view of Visual Studio's editor, which can't be had here: it holds the
// snapshot that was last typed and the view's properties, where the provider keeps its source.
// Every other member throws NotSupportedException.
using System;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Formatting;
using Microsoft.VisualStudio.Text.Projection;
using Microsoft.VisualStudio.Utilities;

namespace EmojiSense
{
    public class TextView : ITextView
    {
        public TextView(string text)
        {
            TextSnapshot = new TextSnapshot(text);
        }

        /// <summary>
        /// A public setter, which an editor view lacks: there the snapshot follows edits to the
        /// buffer, while here the example assigns each new snapshot.
        /// </summary>
        public ITextSnapshot TextSnapshot { get; set; }

        public PropertyCollection Properties { get; } = new PropertyCollection();

        public ITextBuffer TextBuffer => throw new NotSupportedException();

        public ITextSnapshot VisualSnapshot => throw new NotSupportedException();

        public IBufferGraph BufferGraph => throw new NotSupportedException();

        /// <summary>
        /// Throws in this stub, while an editor view returns its caret, so callers here pass the
        /// caret position themselves.
        /// </summary>
        public ITextCaret Caret => throw new NotSupportedException();

        public ITextSelection Selection => throw new NotSupportedException();

        public ITrackingSpan ProvisionalTextHighlight { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public ITextViewRoleSet Roles => throw new NotSupportedException();

        public IEditorOptions Options => throw new NotSupportedException();

        public ITextDataModel TextDataModel => throw new NotSupportedException();

        public ITextViewModel TextViewModel => throw new NotSupportedException();

        public ITextViewLineCollection TextViewLines => throw new NotSupportedException();

        public IViewScroller ViewScroller => throw new NotSupportedException();

        public bool HasAggregateFocus => throw new NotSupportedException();

        public bool InLayout => throw new NotSupportedException();

        /// <summary>
        /// Throws here, while an editor view reports whether it has been closed.
        /// </summary>
        public bool IsClosed => throw new NotSupportedException();

        public bool IsMouseOverViewOrAdornments => throw new NotSupportedException();

        public double LineHeight => throw new NotSupportedException();

        public double MaxTextRightCoordinate => throw new NotSupportedException();

        public double ViewportBottom => throw new NotSupportedException();

        public double ViewportHeight => throw new NotSupportedException();

        public double ViewportLeft { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public double ViewportRight => throw new NotSupportedException();

        public double ViewportTop => throw new NotSupportedException();

        public double ViewportWidth => throw new NotSupportedException();

        public event EventHandler Closed { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }

        public event EventHandler GotAggregateFocus { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }

        public event EventHandler LostAggregateFocus { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }

        public event EventHandler<TextViewLayoutChangedEventArgs> LayoutChanged { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }

        public event EventHandler<MouseHoverEventArgs> MouseHover { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }

        public event EventHandler ViewportHeightChanged { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }

        public event EventHandler ViewportLeftChanged { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }

        public event EventHandler ViewportWidthChanged { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }

        public void Close() => throw new NotSupportedException();

        public void DisplayTextLineContainingBufferPosition(SnapshotPoint bufferPosition, double verticalDistance, ViewRelativePosition relativeTo) => throw new NotSupportedException();

        public void DisplayTextLineContainingBufferPosition(SnapshotPoint bufferPosition, double verticalDistance, ViewRelativePosition relativeTo, double? viewportWidthOverride, double? viewportHeightOverride) => throw new NotSupportedException();

        public SnapshotSpan GetTextElementSpan(SnapshotPoint point) => throw new NotSupportedException();

        public ITextViewLine GetTextViewLineContainingBufferPosition(SnapshotPoint bufferPosition) => throw new NotSupportedException();

        public void QueueSpaceReservationStackRefresh() => throw new NotSupportedException();
    }
}
