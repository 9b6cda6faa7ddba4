/*
 * Progress window that uploads one local file to an Azure block blob as soon as it loads and then
 * closes itself. The file is read in 4 MB chunks, each staged as a block with a random ID, and the
 * list of IDs is committed at the end to form the blob. Window_Loaded is async void, so its
 * exceptions cannot reach the caller. Callers therefore read Result and Error after the window
 * closes: false with error text on failure, true after a successful commit.
 */
using System.Windows;

using System;
using System.IO;
using System.Collections.Generic;
using Azure;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Specialized;
using Azure.Storage.Blobs.Models;
using System.Threading.Tasks;

namespace ProductServices.ClientInterface
{
    /// <summary>
    /// Interaction logic for ErrorReportUploadWindow.xaml
    /// </summary>
    public partial class ErrorReportUploadWindow : Window
    {
        public bool Result = true;
        public string Error = string.Empty;

        string _uploadFileUrl;
        string _uploadFileName;

        ErrorReportUploadWindow()
        {
            
        }

        public ErrorReportUploadWindow(string uploadFileUrl, string uploadFileName)
        {
            InitializeComponent();

            _uploadFileUrl = uploadFileUrl;
            _uploadFileName = uploadFileName;
        }


        async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Error = string.Empty;
                // No credential is passed, so write access has to come from the URL itself, for
                // example a SAS token in its query string.
                BlockBlobClient blobClient = new BlockBlobClient(new Uri(_uploadFileUrl));

                using (FileStream fileStream = new FileStream(_uploadFileName, FileMode.Open))
                {
                    long fileSize = fileStream.Length;

                    int blockSize = 4194304;  // 4MB 
                    byte[] bytes = new byte[blockSize];
                    // The order of this list becomes the block order in the committed blob; every
                    // ID is 24 characters because each one encodes a 16-byte GUID, and the service
                    // requires equal-length block IDs within a blob.
                    List<string> blockList = new List<string>();

                    int bytesRead;
                    while ((bytesRead = await fileStream.ReadAsync(bytes, 0, blockSize)) > 0)
                    {
                        // Wraps only the first bytesRead bytes of the reused buffer, so the last,
                        // shorter chunk stages just the bytes actually read.
                        using (MemoryStream memoryStream = new MemoryStream(bytes, 0, bytesRead))
                        {
                            // Generate a block ID (use a GUID and convert it to a Base64String)
                            string blockId = Convert.ToBase64String(Guid.NewGuid().ToByteArray());

                            // Stage the block
                            await blobClient.StageBlockAsync(blockId, memoryStream);

                            // Add the block ID to the list of blocks
                            blockList.Add(blockId);
                            
                            // Percentage from the bytes consumed so far; e.g. 6 MB of a 10 MB file
                            // gives 60. The text is cut at the first dot or comma, so either
                            // decimal separator yields a whole number.
                            double proc = (double)fileStream.Position / fileSize;
                            ProgressBar.Value = proc * 100;
                            string proc2 = ProgressBar.Value.ToString().Split('.')[0];
                            proc2 = proc2.Split(',')[0];
                            ProgressText.Content = string.Format(ClientInterfaceEx.Resources.UploadProcess, proc2);
                        }
                    }

                    // Commit the block list - this is what actually makes the blob available
                    var response = await blobClient.CommitBlockListAsync(blockList);

                    // Check if the operation succeeded
                    if (response.Value.ETag != default(ETag))
                    {
                        // Short pause keeps the finished progress visible before finally closes
                        // the window.
                        await Task.Delay(1500);
                        Result = true;
                        return;
                    }
                    else
                    {
                        throw new Exception(ClientInterfaceEx.Resources.FailedToUploadFile);
                    }
                }
            }
            catch (Exception exp)
            {
                Error = exp.Message;
                Result = false;
                return;
            }
            finally
            {
                // Runs on every exit from the try, including both early returns, so the window
                // closes once the upload ends or fails.
                Close();
            }
        }
    }
}
