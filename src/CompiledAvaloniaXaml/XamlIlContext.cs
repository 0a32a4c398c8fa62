using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.XamlIl.Runtime;

/// <summary>
/// Holds the context the compiled styles and templates are built in.
/// </summary>
internal static class XamlIlContext
{
    /// <summary>
    /// The service provider a style file or template is built with: its root object, the stack of
    /// objects being built, the property a markup extension provides a value for and the name scope.
    /// Services it does not answer itself are asked of the provider it was created with.
    /// </summary>
    internal class Context<T> : ITypeDescriptorContext, IAvaloniaXamlIlParentStackProvider, IRootObjectProvider, IProvideValueTarget
    {
        private readonly IServiceProvider _serviceProvider;
        private readonly List<object> _parents = new List<object>();

        public Context(IServiceProvider sp, object[] providers, string baseUri)
        {
            _serviceProvider = sp;
            // A template is built with the name scope of the control it is applied to.
            AvaloniaNameScope = sp?.GetService(typeof(INameScope)) as INameScope ?? new NameScope();
        }

        public T RootObject { get; set; }

        public object IntermediateRoot { get; set; }

        public object ProvideTargetProperty { get; set; }

        public INameScope AvaloniaNameScope { get; }

        public void PushParent(object parent) => _parents.Add(parent);

        public void PopParent() => _parents.RemoveAt(_parents.Count - 1);

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(INameScope))
                return AvaloniaNameScope;
            if (serviceType == typeof(IAvaloniaXamlIlParentStackProvider) || serviceType == typeof(IRootObjectProvider)
                || serviceType == typeof(IProvideValueTarget))
                return this;
            return _serviceProvider?.GetService(serviceType);
        }

        IEnumerable<object> IAvaloniaXamlIlParentStackProvider.Parents
        {
            get
            {
                var outer = _serviceProvider?.GetService(typeof(IAvaloniaXamlIlParentStackProvider)) as IAvaloniaXamlIlParentStackProvider;
                return Enumerable.Reverse(_parents).Concat(outer?.Parents ?? Enumerable.Empty<object>());
            }
        }

        object IRootObjectProvider.RootObject => RootObject;

        object IRootObjectProvider.IntermediateRootObject => IntermediateRoot;

        object IProvideValueTarget.TargetObject => _parents.LastOrDefault();

        object IProvideValueTarget.TargetProperty => ProvideTargetProperty;

        IContainer ITypeDescriptorContext.Container => null;

        object ITypeDescriptorContext.Instance => null;

        PropertyDescriptor ITypeDescriptorContext.PropertyDescriptor => null;

        void ITypeDescriptorContext.OnComponentChanged() { }

        bool ITypeDescriptorContext.OnComponentChanging() => false;
    }
}
