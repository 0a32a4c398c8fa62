using System.Collections.Generic;

namespace ModMyFactoryGUI.Mods
{
    /// <summary>
    /// A named set of installed mods.
    /// </summary>
    class Modpack
    {
        public Modpack(string name, IReadOnlyList<Mod> mods)
        {
            Name = name;
            Mods = mods;
        }

        public string Name { get; }

        public IReadOnlyList<Mod> Mods { get; }
    }
}
