/*
 * Holds one shared engine whose file watcher is pointed at the configured recording program list
 * file, watching it for size and last-write changes.
 */
using System.IO;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib;
namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.GUI {
	/// <summary>録画予約エンジン</summary>
	internal class ReserverEngine {
		/// <summary>唯一のインスタンス</summary>
		private static ReserverEngine engine = new ReserverEngine();

		private FileSystemWatcher watcher = new FileSystemWatcher();

		/// <summary>唯一のインスタンス</summary>
		public static ReserverEngine Instance {
			get {
				return engine;
			}
		}

		private ReserverEngine() {
		}

		public void Run(ConfigurationBean conf) {
			lock(this) {
				// Splits the configured path into the folder to watch and a file-name filter, so
				// only that one file matches.
				watcher.Path = Path.GetDirectoryName(conf.RecProgramListPath);
				watcher.NotifyFilter = NotifyFilters.Size | NotifyFilters.LastWrite;
				watcher.Filter = Path.GetFileName(conf.RecProgramListPath);
			}
		}

		public void Stop() {
		}
	}
}
