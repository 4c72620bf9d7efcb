/*
 * Holds the program's settings as public fields: folder paths, timing intervals in milliseconds,
 * output formats kept as strings, and lists of backup file names. Field initializers set the
 * timing and format defaults, and the constructor builds the three default folders under the
 * user's documents folder.
 */
using System;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using System.Drawing.Imaging;
using System.IO;

namespace ControLog
{
	#region Config File

	public class ConfigFile
	{
		// file paths //
		////////////////
		public string DataPath;
		public string ProfilePath;
		public string DevicePath;

		// data-collection timing //
		////////////////////////////
		public int DataStorageIntervalDuringGenerate_ms = 30000;
		public int DataStorageIntervalDuringPurge_ms = 60000;
		public int LostCommunicationTimeout_ms = 30000;
		public int EstablishCommunicationTimeout_ms = 60000;

		// profile timing //
		////////////////////
		public int ProfileInterval_ms = 5000;
		public int ProfileDelay_ms = 30000;

		// file output formats //
		/////////////////////////
		public string DataFileFormat = FileFormatEnum.TextComma.ToString();
		public string DataFileExtension = ".csv";
		public string GraphFileFormat = ImageFormat.Bmp.ToString();

		// backups //
		/////////////
		public List< string > DeviceBackupFileNames = new List< string >();
		public List< string > SummaryBackupFileNames = new List< string >();

		#region Default Values

		public ConfigFile()
		{
			string programName = ControLogForm.Generator.Name + " ControLog";
			// For a generator named X, this gives Documents\Example Instruments\X ControLog\Data,
			// and the next two lines use the same parent folder.
			DataPath = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Personal ), Path.Combine( "Example Instruments", Path.Combine( programName, "Data" ) ) );
			ProfilePath = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Personal ), Path.Combine( "Example Instruments", Path.Combine( programName, "Profiles" ) ) );
			DevicePath = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Personal ), Path.Combine( "Example Instruments", Path.Combine( programName, "Devices" ) ) );
		}

		#endregion
	}

	#endregion
}
