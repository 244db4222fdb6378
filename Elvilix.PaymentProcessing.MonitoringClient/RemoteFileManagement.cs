using System.Collections.Generic;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	/// <summary>
	/// Walks a terminal's remote directory tree. CurrentDirectoryPath is the path below the root,
	/// its parts joined with '\', and is empty at the root.
	/// </summary>
	public class RemoteFileManagement
	{
		private readonly List<string> path = new List<string>();

		public RemoteFileManagement(string rootDirectoryName, List<string> subdirectories)
		{
			RootDirectoryName = rootDirectoryName;
			Subdirectories = subdirectories ?? new List<string>();
			CurrentSortOrder = SortOrder.Ascending;
		}

		public string RootDirectoryName { get; private set; }

		/// <summary>
		/// The root's subdirectories, as the server names them.
		/// </summary>
		public List<string> Subdirectories { get; private set; }

		public string CurrentDirectoryPath
		{
			get { return string.Join("\\", path.ToArray()); }
		}

		public bool CanGoToParent
		{
			get { return path.Count > 0; }
		}

		public SortOrder CurrentSortOrder { get; set; }

		public void EnterToDirectory(string directoryName)
		{
			path.Add(directoryName);
		}

		public void ToParentDirectory()
		{
			path.RemoveAt(path.Count - 1);
		}
	}
}
