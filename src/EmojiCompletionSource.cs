/*
 * Offers emoji when a colon is typed. InitializeCompletion accepts only an inserted ':' and claims
 * the character before the caret, which is the colon itself, as the applicable span.
 * GetCompletionContextAsync builds items from the five Emojis tables on its first call and caches
 * them in a field. It returns that same list on every later call, whatever the trigger or span.
 * Each item shows and filters by the table key, inserts the table value, and carries one filter
 * for its category.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.VisualStudio.Core.Imaging;
using Microsoft.VisualStudio.Imaging;
using Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion;
using Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion.Data;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Adornments;

namespace EmojiSense
{
    internal class EmojiCompletionSource : IAsyncCompletionSource
    {
        /// <summary>
        /// Default until the first context request; IsDefault tells a list not yet built from an
        /// empty one.
        /// </summary>
        private ImmutableArray<CompletionItem> items;

        public CompletionStartData InitializeCompletion(CompletionTrigger trigger, SnapshotPoint triggerLocation, CancellationToken token)
        {
            if (trigger.Reason != CompletionTriggerReason.Insertion || trigger.Character != ':')
            {
                return CompletionStartData.DoesNotParticipateInCompletion;
            }

            // The caret sits after the colon: "// ship it :" has caret 12, which gives span (11,
            // 1).
            return new CompletionStartData(CompletionParticipation.ProvidesItems, new SnapshotSpan(triggerLocation - 1, 1));
        }

        public Task<CompletionContext> GetCompletionContextAsync(IAsyncCompletionSession session, CompletionTrigger trigger, SnapshotPoint triggerLocation, SnapshotSpan applicableToSpan, CancellationToken token)
        {
            if (items.IsDefault)
            {
                var builder = ImmutableArray.CreateBuilder<CompletionItem>();
                AddItems(builder, Emojis.People, "People", "p", KnownImageIds.User);
                AddItems(builder, Emojis.Nature, "Nature", "n", KnownImageIds.Cloud);
                AddItems(builder, Emojis.Objects, "Objects", "o", KnownImageIds.Box);
                AddItems(builder, Emojis.Places, "Places", "l", KnownImageIds.Home);
                AddItems(builder, Emojis.Symbols, "Symbols", "s", KnownImageIds.HanCharacter);
                items = builder.ToImmutable();
            }

            return Task.FromResult(new CompletionContext(items));
        }

        public Task<object> GetDescriptionAsync(IAsyncCompletionSession session, CompletionItem item, CancellationToken token)
        {
            return Task.FromResult<object>(item.InsertText);
        }

        private void AddItems(ImmutableArray<CompletionItem>.Builder builder, Dictionary<string, string> table, string name, string accessKey, int imageId)
        {
            var icon = new ImageElement(new ImageId(KnownImageIds.ImageCatalogGuid, imageId), name);
            var filters = ImmutableArray.Create(new CompletionFilter(name, accessKey, icon));
            foreach (var pair in table)
            {
                // The key serves as display, sort and filter text; the emoji is both the suffix
                // and the insert text.
                builder.Add(new CompletionItem(pair.Key, this, icon, filters, pair.Value, pair.Value, pair.Key, pair.Key, ImmutableArray<ImageElement>.Empty));
            }
        }
    }
}
