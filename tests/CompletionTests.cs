/*
 * Tests the source as the editor would load it: the provider exported by the EmojiSense assembly
 * is found through MEF and asked for a source for a stub view. One test types a colon and checks
 * the span, the item count, the five category filters, the rocket item and its commit. The other
 * checks that a non-colon insertion and a deleted colon both decline.
 */
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion;
using Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion.Data;
using Microsoft.VisualStudio.Text;
using Xunit;

namespace EmojiSense
{
    public class CompletionTests
    {
        private static IAsyncCompletionSource SourceFor(TextView view)
        {
            var container = new CompositionContainer(new AssemblyCatalog(Assembly.Load("EmojiSense")));
            // GetExportedValue throws unless exactly one provider is exported. Each call builds a
            // new container, yet the view's properties keep one source per view.
            return container.GetExportedValue<IAsyncCompletionSourceProvider>().GetOrCreate(view);
        }

        private static CompletionStartData Type(string text, CompletionTriggerReason reason, char character)
        {
            var view = new TextView(text);
            var trigger = new CompletionTrigger(reason, view.TextSnapshot, character);
            // Nothing is appended to the text; the caret is placed at its end.
            return SourceFor(view).InitializeCompletion(trigger, new SnapshotPoint(view.TextSnapshot, text.Length), CancellationToken.None);
        }

        [Fact]
        public async Task ColonOffersEveryEmojiAndCommitsIt()
        {
            var view = new TextView("// ship it :");
            var source = SourceFor(view);
            var trigger = new CompletionTrigger(CompletionTriggerReason.Insertion, view.TextSnapshot, ':');
            var caret = new SnapshotPoint(view.TextSnapshot, view.TextSnapshot.Length);

            var start = source.InitializeCompletion(trigger, caret, CancellationToken.None);
            Assert.Equal(CompletionParticipation.ProvidesItems, start.Participation);
            Assert.Equal(new Span(11, 1), start.ApplicableToSpan.Span);

            var context = await source.GetCompletionContextAsync(null, trigger, caret, start.ApplicableToSpan, CancellationToken.None);
            var pairs = Emojis.People.Count + Emojis.Nature.Count + Emojis.Objects.Count + Emojis.Places.Count + Emojis.Symbols.Count;
            // Every dictionary entry yields one item, so the count is the sum of the five tables.
            Assert.Equal(pairs, context.ItemList.Count);
            Assert.Equal(5, context.ItemList.SelectMany(i => i.Filters).Select(f => f.DisplayText).Distinct().Count());

            var rocket = context.ItemList.Single(i => i.DisplayText == ":rocket:");
            Assert.Equal("🚀", rocket.InsertText);
            Assert.Equal("Places", rocket.Filters.Single().DisplayText);
            Assert.Equal("🚀", await source.GetDescriptionAsync(null, rocket, CancellationToken.None));

            var text = view.TextSnapshot.GetText();
            var span = start.ApplicableToSpan.Span;
            // Committing replaces the colon span with the emoji, as the example does.
            Assert.Equal("// ship it 🚀", text.Substring(0, span.Start) + rocket.InsertText + text.Substring(span.End));
        }

        [Fact]
        public void OnlyATypedColonStartsCompletion()
        {
            Assert.Equal(CompletionParticipation.DoesNotProvideItems, Type("ship it r", CompletionTriggerReason.Insertion, 'r').Participation);
            Assert.Equal(CompletionParticipation.DoesNotProvideItems, Type("ship it ", CompletionTriggerReason.Deletion, ':').Participation);
        }
    }
}
