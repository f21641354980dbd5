/*
 * Drives the emoji completion source without Visual Studio. MEF loads the providers exported by
 * the EmojiSense assembly, each gives a source for one stub view, and the first argument is typed
 * into that view one character at a time. The first source to participate keeps its trigger and
 * the start of its span. The text from that start to the end then filters items by FilterText
 * prefix, the matches sort by SortText, up to ten are printed, and the first replaces the span.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion;
using Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion.Data;
using Microsoft.VisualStudio.Text;

namespace EmojiSense
{
    internal static class Program
    {
        private static async Task Main(string[] args)
        {
            // UTF-8 with no byte order mark, so the emoji are written out as characters.
            Console.OutputEncoding = new UTF8Encoding(false);
            var view = new TextView("");
            var container = new CompositionContainer(new AssemblyCatalog(Assembly.Load("EmojiSense")));
            var sources = container.GetExportedValues<IAsyncCompletionSourceProvider>().Select(p => p.GetOrCreate(view)).ToList();
            IAsyncCompletionSource open = null;
            var trigger = default(CompletionTrigger);
            var start = 0;
            foreach (var character in args.Length > 0 ? args[0] : "")
            {
                view.TextSnapshot = new TextSnapshot(view.TextSnapshot.GetText() + character);
                if (open != null)
                {
                    // Once a source has opened, later characters only extend the text, as if a
                    // session stayed open while the user filters.
                    continue;
                }

                var caret = new SnapshotPoint(view.TextSnapshot, view.TextSnapshot.Length);
                var typed = new CompletionTrigger(CompletionTriggerReason.Insertion, view.TextSnapshot, character);
                foreach (var source in sources)
                {
                    var data = source.InitializeCompletion(typed, caret, CancellationToken.None);
                    if (data.Participation != CompletionParticipation.DoesNotProvideItems)
                    {
                        open = source;
                        trigger = typed;
                        // For the argument "hi :ro", the colon arrives with text "hi :" and caret
                        // 4, so the span, and start, begin at 3.
                        start = data.ApplicableToSpan.Start.Position;
                        break;
                    }
                }
            }

            var text = view.TextSnapshot.GetText();
            if (open == null)
            {
                Console.WriteLine("No completion opened.");
                Console.WriteLine(text);
                return;
            }

            // Continuing the example, the final text "hi :ro" gives span (3, 3), whose text ":ro"
            // becomes the key and matches ":rocket:".
            var span = new SnapshotSpan(view.TextSnapshot, start, text.Length - start);
            var context = await open.GetCompletionContextAsync(null, trigger, span.End, span, CancellationToken.None);
            var key = span.GetText();
            var matches = context.ItemList.Where(i => i.FilterText.StartsWith(key, StringComparison.OrdinalIgnoreCase)).OrderBy(i => i.SortText, StringComparer.Ordinal).ToList();
            Console.WriteLine($"{matches.Count} items match \"{key}\":");
            foreach (var item in matches.Take(10))
            {
                Console.WriteLine($"  {item.DisplayText} {item.Suffix} ({item.Filters[0].DisplayText})");
            }

            if (matches.Count == 0)
            {
                Console.WriteLine("Nothing matches.");
                Console.WriteLine(text);
                return;
            }

            Console.WriteLine(text.Substring(0, start) + matches[0].InsertText + text.Substring(span.End));
        }
    }
}
