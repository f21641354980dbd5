// Stand-in for a text snapshot of Visual Studio's editor, which can't be had here: a fixed
// string. Only what the completion source, the example and the tests call answers.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Utilities;

namespace EmojiSense
{
    public class TextSnapshot : ITextSnapshot
    {
        private readonly string text;

        public TextSnapshot(string text)
        {
            this.text = text;
        }

        public int Length => text.Length;

        public char this[int position] => text[position];

        public string GetText() => text;

        public string GetText(Span span) => text.Substring(span.Start, span.Length);

        /// <summary>
        /// Throws in this stub, while an editor snapshot returns length characters from startIndex;
        /// GetText(Span) above does answer.
        /// </summary>
        public string GetText(int startIndex, int length) => throw new NotSupportedException();

        public ITextBuffer TextBuffer => throw new NotSupportedException();

        public IContentType ContentType => throw new NotSupportedException();

        /// <summary>
        /// Throws here, while an editor snapshot reports the version it belongs to.
        /// </summary>
        public ITextVersion Version => throw new NotSupportedException();

        public int LineCount => throw new NotSupportedException();

        public IEnumerable<ITextSnapshotLine> Lines => throw new NotSupportedException();

        public char[] ToCharArray(int startIndex, int length) => throw new NotSupportedException();

        public void CopyTo(int sourceIndex, char[] destination, int destinationIndex, int count) => throw new NotSupportedException();

        public ITrackingPoint CreateTrackingPoint(int position, PointTrackingMode trackingMode) => throw new NotSupportedException();

        public ITrackingPoint CreateTrackingPoint(int position, PointTrackingMode trackingMode, TrackingFidelityMode trackingFidelity) => throw new NotSupportedException();

        public ITrackingSpan CreateTrackingSpan(Span span, SpanTrackingMode trackingMode) => throw new NotSupportedException();

        public ITrackingSpan CreateTrackingSpan(Span span, SpanTrackingMode trackingMode, TrackingFidelityMode trackingFidelity) => throw new NotSupportedException();

        public ITrackingSpan CreateTrackingSpan(int start, int length, SpanTrackingMode trackingMode) => throw new NotSupportedException();

        public ITrackingSpan CreateTrackingSpan(int start, int length, SpanTrackingMode trackingMode, TrackingFidelityMode trackingFidelity) => throw new NotSupportedException();

        public ITextSnapshotLine GetLineFromLineNumber(int lineNumber) => throw new NotSupportedException();

        public ITextSnapshotLine GetLineFromPosition(int position) => throw new NotSupportedException();

        public int GetLineNumberFromPosition(int position) => throw new NotSupportedException();

        public void Write(TextWriter writer) => throw new NotSupportedException();

        public void Write(TextWriter writer, Span span) => throw new NotSupportedException();
    }
}
