/*
 * Binds a control property to one named setting through one shared source per key, so every
 * binding of that key reads and writes the same value and hears the same change notices.
 */
using Avalonia;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ModMyFactoryGUI
{
    /// <summary>
    /// Binds a property to a setting of <see cref="Program.Settings"/>.
    /// </summary>
    class SettingBinding : MarkupExtension
    {
        // A binding holds its source weakly: each setting keeps its one source alive here.
        static readonly Dictionary<string, SettingSource> Sources = new Dictionary<string, SettingSource>();

        public SettingBinding(string key)
        {
            Key = key;
        }

        public string Key { get; set; }

        public BindingMode Mode { get; set; } = BindingMode.TwoWay;

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var target = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            // Without an Avalonia property as target, the setting is read and written as object.
            var type = (target?.TargetProperty as AvaloniaProperty)?.PropertyType ?? typeof(object);
            // The first binding of a key fixes the type its source uses; later bindings reuse it
            // whatever their property type.
            if (!Sources.TryGetValue(Key, out var source)) Sources[Key] = source = new SettingSource(Key, type);
            return new Binding(nameof(SettingSource.Value)) { Source = source, Mode = Mode };
        }

        /// <summary>
        /// One setting as a bindable value.
        /// </summary>
        class SettingSource : INotifyPropertyChanged
        {
            readonly string _key;
            readonly Type _type;

            public SettingSource(string key, Type type)
            {
                _key = key;
                _type = type;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            public object Value
            {
                // Read anew from Program.Settings on each get, so no copy of the value is kept
                // here.
                get => Program.Settings.Get(_key, _type, null);
                set
                {
                    Program.Settings.Set(_key, _type, value);
                    // Raised on every set, even with an unchanged value, so all bindings sharing
                    // this source update.
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
                }
            }
        }
    }
}
