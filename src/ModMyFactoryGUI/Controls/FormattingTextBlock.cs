/*
 * Renders Markdown as native controls. Each time MarkdownText changes, the whole text is parsed
 * with Markdig and the Content is rebuilt inside a ScrollViewer. Blocks become a StackPanel of
 * controls. Headings use the "h1" and "h2" TextBlock classes. Paragraphs become wrapping
 * TextBlocks made of Runs, Bold, Italic and line breaks. Lists become rows with a bullet or a
 * number, and links become HyperLink controls. CreateBlock and AddInlines recurse through nested
 * blocks and inlines.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Media;
using Markdig;
using Markdig.Syntax;
using Markdig.Syntax.Inlines;
using System.Linq;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// Shows a Markdown text rendered.
    /// </summary>
    class FormattingTextBlock : UserControl
    {
        public static readonly StyledProperty<string> MarkdownTextProperty =
            AvaloniaProperty.Register<FormattingTextBlock, string>(nameof(MarkdownText));

        public string MarkdownText
        {
            get => GetValue(MarkdownTextProperty);
            set => SetValue(MarkdownTextProperty, value);
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            // A null text is parsed as an empty string and gives an empty panel; top-level blocks
            // are spaced 6 apart, and nested ones are not spaced.
            if (change.Property == MarkdownTextProperty)
                Content = new ScrollViewer { Content = CreateBlocks(Markdown.Parse(MarkdownText ?? string.Empty), 6) };
        }

        static StackPanel CreateBlocks(ContainerBlock container, double spacing)
        {
            var panel = new StackPanel { Spacing = spacing };
            foreach (var block in container) panel.Children.Add(CreateBlock(block));
            return panel;
        }

        static Control CreateBlock(Block block)
        {
            switch (block)
            {
                // A HeadingBlock is also a LeafBlock, so this case must come before the leaf
                // cases; level 1 gets "h1", and any other level gets "h2".
                case HeadingBlock heading:
                    var text = CreateText(heading.Inline);
                    text.Classes.Add(heading.Level == 1 ? "h1" : "h2");
                    return text;
                // A leaf whose inlines are not parsed, such as a code block, has a null Inline and
                // falls to the next case, which shows its raw lines.
                case LeafBlock leaf when leaf.Inline != null:
                    return CreateText(leaf.Inline);
                case LeafBlock leaf:
                    return new TextBlock { Text = leaf.Lines.ToString(), TextWrapping = TextWrapping.Wrap };
                // A ListBlock is a ContainerBlock, so this case must come before the default case.
                case ListBlock list:
                    return CreateList(list);
                default:
                    // Any Block that is not a LeafBlock is a ContainerBlock, such as a quote, so
                    // the cast holds; its children are stacked without spacing.
                    return CreateBlocks((ContainerBlock)block, 0);
            }
        }

        static StackPanel CreateList(ListBlock list)
        {
            var panel = new StackPanel();
            // An ordered list starting "3." has OrderedStart "3", so the items are numbered 3., 4.
            // and so on; otherwise counting starts at 1, which bullets never show.
            int number = int.TryParse(list.OrderedStart, out int start) ? start : 1;
            foreach (var item in list.Cast<ContainerBlock>())
            {
                // number advances only for ordered lists.
                var bullet = new TextBlock { Text = list.IsOrdered ? $"{number++}." : "•", Margin = new Thickness(8, 0, 6, 0) };
                DockPanel.SetDock(bullet, Dock.Left);
                // The bullet is docked left, and the item's blocks fill the rest of the row.
                panel.Children.Add(new DockPanel { Children = { bullet, CreateBlocks(item, 0) } });
            }
            return panel;
        }

        static TextBlock CreateText(ContainerInline inline)
        {
            // Inlines is given a new collection before AddInlines fills it.
            var text = new TextBlock { TextWrapping = TextWrapping.Wrap, Inlines = new InlineCollection() };
            AddInlines(text.Inlines, inline);
            return text;
        }

        /// <summary>
        /// Inline types that no case matches add nothing.
        /// </summary>
        static void AddInlines(InlineCollection target, ContainerInline container)
        {
            foreach (var inline in container)
            {
                switch (inline)
                {
                    case LiteralInline literal:
                        target.Add(new Run(literal.Content.ToString()));
                        break;
                    case CodeInline code:
                        target.Add(new Run(code.Content));
                        break;
                    case LineBreakInline lineBreak:
                        // A hard break starts a new line; a soft break becomes a space, so the
                        // lines of one paragraph reflow as one.
                        target.Add(lineBreak.IsHard ? new LineBreak() : new Run(" "));
                        break;
                    // AutolinkInline is not a LinkInline, so it has a case of its own, and the URL
                    // serves as both the text and the target.
                    case AutolinkInline autolink:
                        target.Add(new InlineUIContainer(new HyperLink { Text = autolink.Url, Url = autolink.Url }));
                        break;
                    // LinkInline and EmphasisInline are ContainerInlines, so their cases must come
                    // before the generic container case at the end.
                    case LinkInline link:
                        // Only the literal text is kept, so [**a** b](u) shows "a b" without bold.
                        var linkText = string.Concat(link.Descendants<LiteralInline>().Select(l => l.Content.ToString()));
                        target.Add(new InlineUIContainer(new HyperLink { Text = linkText, Url = link.Url }));
                        break;
                    case EmphasisInline emphasis:
                        // ** or __ has DelimiterCount 2 and gives Bold, and * gives Italic; ***
                        // (count 3) also gives only Bold.
                        Span span = emphasis.DelimiterCount >= 2 ? new Bold() : new Italic();
                        AddInlines(span.Inlines, emphasis);
                        target.Add(span);
                        break;
                    // Any other container is flattened into the same target collection.
                    case ContainerInline other:
                        AddInlines(target, other);
                        break;
                }
            }
        }
    }
}
