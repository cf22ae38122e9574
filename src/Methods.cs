#region Using directives

using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Cryptography;

#endregion


namespace WelraNex.ElsaTo{

	/// <summary>
	/// Implementation of all helper methods
	/// </summary>
	public class Methods
	{

		#region Static fields
		/// <summary>
		/// The total amount of bytes written
		/// </summary>
		public static decimal bytesWritten;
		/// <summary>
		/// If enabled the program shows additional debug messages
		/// </summary>
		public static bool debugMode = false;
		/// <summary>
		/// The size of the temporary buffer used for writing to files
		/// </summary>
		public static int bufferSize = 5120;

		#endregion // Static fields

		#region Message methods

		/// <summary>
		/// Displays an error message box with the specified text
		/// </summary>
		public static void ShowError(string message) 
		{
			MessageBox.Show(Form.ActiveForm, message, "ElsaTo Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion // Message methods
		#region Shred methods

		/// <summary>
		/// Overwrites a file with (pseudo)random data.
		/// </summary>
		/// <param name="path">Path to the file to overwrite</param>
		/// <param name="times">Number of rewrites</param>
		/// <param name="randomChars">True if the random number generator should be used, false writes 0's</param>
		/// <param name="keepSize">Preserves the file size if true, changes it if false</param>
		/// <param name="deleteFile">Deletes the file from file system if true</param>
		public static void ShredFile(string path, int times, bool randomChars, bool keepSize, bool deleteFile, params ProgressBar[] progress)
		{
			// Cancel if inexistent path
			if(!File.Exists(path)) 
			{
				ShowError("File does not exist: " + path);
				// Every early return advances the bars by the full pass count, so the master bar's
				// total still matches the number of files times passes.
				UpdateProgressBars(times, progress);
				return;
			}
			
			// Open stream
			FileStream stream;
			try
			{
				// Append with write access only checks that the file can be opened for writing
				// without changing it. The stream is closed again right after.
				stream = File.Open(path, FileMode.Append, FileAccess.Write);
				
			}
			catch(System.Security.SecurityException)
			{
				ShowError("The program does not have the required permission to open the file: " + path);
				UpdateProgressBars(times, progress);
				return;
			}
			catch(System.ArgumentException)
			{
				ShowError("Invalid path: " + path);
				UpdateProgressBars(times, progress);
				return;
			}
			catch(System.IO.PathTooLongException) 
			{
				ShowError("Path is too long: " + path);
				UpdateProgressBars(times, progress);
				return;
			}
			catch(System.IO.DirectoryNotFoundException) {
				ShowError("Directory not found for file " + path);
				UpdateProgressBars(times, progress);
				return;
			}
			catch(System.UnauthorizedAccessException) {
				ShowError("File is read-only or path specifies a directory: " + path);
				UpdateProgressBars(times, progress);
				return;
			}
			catch(System.IO.FileNotFoundException) {
				ShowError("File not found: " + path);
				UpdateProgressBars(times, progress);
				return;
			}
			catch(System.NotSupportedException) {
				ShowError("Path contains a colon (:) in the middle of the string: " + path);
				UpdateProgressBars(times, progress);
				return;
			}
			catch(System.IO.IOException) {
				ShowError("I/O Exception in file: " + path);
				UpdateProgressBars(times, progress);
				return;
			}
			stream.Close();
			FileInfo info = new FileInfo(path);
			long size = info.Length;
			if(!keepSize) 
			{
				// Change the size with a random between 50% more and 50% less than the original file
				Random change = new Random();
				// Random.Next excludes its upper bound, so 1000 bytes becomes 500 to 1499 bytes.
				// For a size of 0 or 1 both bounds are 0, and the size stays unchanged.
				size += change.Next(((int)(-((double)size / 2))), ((int) ((double) size / 2)));
			}
			Random generator = new Random();
			
			long counter, endingCounterFor, endingCounterWhile;
			
			if(randomChars) 
			{
				// The user wants to use the generator
				for(int i = 0; i < times; i++) 
				{
					// Truncate empties the file, and each pass writes size bytes from the start.
					// When keepSize is false, this sets the file's new length on the first pass.
					stream = info.Open(FileMode.Truncate, FileAccess.Write);
					try
					{
						// With a size of 12000 and a buffer of 5120, two full buffers are written,
						// followed by a remainder of 1760 bytes.
						endingCounterFor = size / bufferSize; // amount of buffers to write
						endingCounterWhile = size % bufferSize; // bytes to write which are less than the buffer size (there may not be ones)
						byte[] buffer = new byte[bufferSize];
						// The buffer is filled once per pass, so every full block in that pass holds
						// the same bytes.
						generator.NextBytes(buffer);
						for(counter = 0; counter < endingCounterFor ; counter++) 
						{
							// Write all buffers
							stream.Write(buffer, 0, bufferSize);
						}
						if(endingCounterWhile != 0) 
						{
							// Write the rest of bytes
							byte[] buffer2 = new byte[endingCounterWhile];
							generator.NextBytes(buffer2);
							stream.Write(buffer2, 0, (int) endingCounterWhile);
						}
					}
					finally
					{
						// Closed even when a write fails, so the file is not left open and locked.
						stream.Close();
					}
					UpdateProgressBars(1, progress);
					// Each pass adds the written size: 3 passes over 12000 bytes add 36000.
					Methods.bytesWritten += size;
				}
			} 
			else 
			{
				// Write 0's only
				for(int i = 0; i < times; i++)
				{
					stream = info.Open(FileMode.Truncate, FileAccess.Write);
					try
					{
						endingCounterFor = size / bufferSize; // amount of buffers to write
						endingCounterWhile = size % bufferSize; // bytes to write which are less than the buffer size (there may not be ones)
						byte[] buffer = new byte[bufferSize];
						counter = 0;
						while(counter < bufferSize)
							buffer[counter++] = 0;
						for(counter = 0; counter < endingCounterFor ; counter++) 
						{
							// Write all buffers
							stream.Write(buffer, 0, bufferSize);
						}
						if(endingCounterWhile != 0) 
						{
							// Write the rest of bytes
							byte[] buffer2 = new byte[endingCounterWhile];
							counter = 0;
							while(counter < endingCounterWhile)
								buffer2[counter++] = 0;
							stream.Write(buffer2, 0, (int) endingCounterWhile);
						}
					}
					finally
					{
						// Closed even when a write fails, so the file is not left open and locked.
						stream.Close();
					}
					UpdateProgressBars(1, progress);
					Methods.bytesWritten += size;
				}
			}

			// Deletion happens only after every pass has been written and closed.
			if(deleteFile) 
			{
				// Deletion
				File.Delete(path);
			}
		}

		/// <summary>
		/// Updates an array of progressbars with a specified value
		/// </summary>
		private static void UpdateProgressBars(int val, ProgressBar[] progress) 
		{
			// Callers set each bar's Maximum to the total of its increments. Going beyond Maximum
			// throws ArgumentOutOfRangeException.
			for(int i = 0; i < progress.Length; i++)
				progress[i].Value += val;
		}

		#endregion // Shred methods


	}
}
