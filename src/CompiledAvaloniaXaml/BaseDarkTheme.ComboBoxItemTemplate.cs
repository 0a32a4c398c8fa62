/*
 * Builds the control template root for a combo box item: one ContentPresenter named
 * PART_ContentPresenter, registered in the name scope taken from the service provider, whose eight
 * layout, brush and content properties follow the templated parent's matching properties. Build
 * sets these bindings between BeginInit and EndInit, using BindToTemplate for each, and returns
 * the presenter.
 */
#pragma warning disable 1591
namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        private class ComboBoxItemTemplate
        {
            static public object Build(global::System.IServiceProvider prov)
            {
                // The null-conditional only covers a null prov, so Build expects the provider to
                // supply an INameScope before the Register call below.
                var nameScope = (global::Avalonia.Controls.INameScope)prov?.GetService(typeof(global::Avalonia.Controls.INameScope));

                var presenter = new global::Avalonia.Controls.Presenters.ContentPresenter();
                ((global::System.ComponentModel.ISupportInitialize)(presenter)).BeginInit();
                presenter.Name = "PART_ContentPresenter";
                // Registering under the same name as the presenter's Name lets code find this part
                // by that name in the scope.
                nameScope.Register("PART_ContentPresenter", presenter);

                // Each call makes the presenter mirror one property of the templated item, so
                // setting Background, Padding, Content and so on on the item reaches the
                // presenter.
                BindToTemplate(presenter, global::Avalonia.Controls.Presenters.ContentPresenter.BackgroundProperty, global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty);
                BindToTemplate(presenter, global::Avalonia.Controls.Presenters.ContentPresenter.BorderBrushProperty, global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty);
                BindToTemplate(presenter, global::Avalonia.Controls.Presenters.ContentPresenter.BorderThicknessProperty, global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty);
                BindToTemplate(presenter, global::Avalonia.Controls.Presenters.ContentPresenter.ContentTemplateProperty, global::Avalonia.Controls.ContentControl.ContentTemplateProperty);
                BindToTemplate(presenter, global::Avalonia.Controls.Presenters.ContentPresenter.ContentProperty, global::Avalonia.Controls.ContentControl.ContentProperty);
                BindToTemplate(presenter, global::Avalonia.Controls.Presenters.ContentPresenter.HorizontalContentAlignmentProperty, global::Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty);
                BindToTemplate(presenter, global::Avalonia.Controls.Presenters.ContentPresenter.VerticalContentAlignmentProperty, global::Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty);
                BindToTemplate(presenter, global::Avalonia.Controls.Presenters.ContentPresenter.PaddingProperty, global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty);

                ((global::System.ComponentModel.ISupportInitialize)(presenter)).EndInit();

                return presenter;
            }

            /// <summary>
            /// Makes a TemplateBinding for templateProperty, turns it into a binding with
            /// ProvideValue, then attaches that binding to targetProperty on target.
            /// </summary>
            static private void BindToTemplate(global::Avalonia.AvaloniaObject target, global::Avalonia.AvaloniaProperty targetProperty, global::Avalonia.AvaloniaProperty templateProperty)
            {
                var binding = (new global::Avalonia.Data.TemplateBinding(templateProperty)).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind(target, targetProperty, binding);
            }
        }
    }
}
