using ReactiveUI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace ModMyFactoryGUI.Mods
{
    /// <summary>
    /// Downloads the latest release of queued mods from the mod portal into the mods folder, one file
    /// at a time.
    /// </summary>
    class DownloadQueue : ReactiveObject
    {
        readonly Queue<OnlineMod> _waiting = new Queue<OnlineMod>();
        readonly Action _downloaded;
        OnlineMod _current;
        double _progress;

        /// <param name="downloaded">Called after each file that arrived whole.</param>
        public DownloadQueue(Action downloaded)
        {
            _downloaded = downloaded;
        }

        /// <summary>
        /// The mod whose file is downloading; null while idle.
        /// </summary>
        public OnlineMod Current
        {
            get => _current;
            private set => this.RaiseAndSetIfChanged(ref _current, value);
        }

        /// <summary>
        /// The share of the current file received, from 0 to 1.
        /// </summary>
        public double Progress
        {
            get => _progress;
            private set => this.RaiseAndSetIfChanged(ref _progress, value);
        }

        /// <summary>
        /// The number of mods still waiting.
        /// </summary>
        public int Length => _waiting.Count;

        public void Add(OnlineMod mod)
        {
            _waiting.Enqueue(mod);
            this.RaisePropertyChanged(nameof(Length));
            if (Current is null) _ = RunAsync();
        }

        /// <summary>
        /// Downloads each waiting mod under its file name, through a <c>.part</c> file that a failed
        /// download deletes; the queue then goes on.
        /// </summary>
        async Task RunAsync()
        {
            while (_waiting.TryDequeue(out var mod))
            {
                Current = mod;
                Progress = 0;
                this.RaisePropertyChanged(nameof(Length));
                var directory = ModLibrary.ModsDirectory;
                var path = Path.Combine(directory, mod.FileName);
                var part = path + ".part";
                try
                {
                    Directory.CreateDirectory(directory);
                    await ModPortal.DownloadAsync(mod.DownloadUrl, part, progress => Progress = progress);
                    File.Move(part, path, true);
                    _downloaded();
                }
                catch (Exception)
                {
                    File.Delete(part);
                }
            }
            Current = null;
        }
    }
}
