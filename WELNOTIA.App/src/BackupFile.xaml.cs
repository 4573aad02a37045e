/*
 * Moves the app's downloaded files out of LocalFolder/Shared/Transfers into a WELNOTIA_Backup
 * folder in the Videos library, then wipes the app data and stamps it with App.BackupDataVersion.
 * Backup runs CheckAndClean first: a missing or empty Transfers folder only clears the data,
 * otherwise Copy moves the files. Afterwards DoBtn is shown on success, or Cancel and Retry on a
 * failed move, and Retry reruns the whole sequence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using WELNOTIA.App.Common;

namespace WELNOTIA.App
{
    public sealed partial class BackupFile : Page
    {
        private readonly NavigationHelper _navigationHelper;

        public BackupFile()
        {
            InitializeComponent();
            _navigationHelper = new NavigationHelper(this);
            // Going back exits the application instead of returning to an earlier page.
            _navigationHelper.GoBackCommand = new RelayCommand(() =>
            {
                Application.Current.Exit();
            });
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            await Backup();
        } 

        private async Task Backup()
        {
            // All three buttons stay hidden while work runs; the outcome below decides which
            // reappear.
            this.DoBtn.Visibility = Visibility.Collapsed;
            this.CancelBtn.Visibility = Visibility.Collapsed;
            this.RetryBtn.Visibility = Visibility.Collapsed;
            // False means nothing needed backing up and the data is already cleared; true means
            // files exist or listing failed, so Copy must run.
            if (!await CheckAndClean())
            {
                this.DoBtn.Visibility = Visibility.Visible;
            }
            else
            {
                if (await Copy())
                {
                    this.DoBtn.Visibility = Visibility.Visible;
                }
                else
                {
                    this.CancelBtn.Visibility = Visibility.Visible;
                    this.RetryBtn.Visibility = Visibility.Visible;
                }
            }
        }

        private async void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                await ApplicationData.Current.ClearAsync();
                try
                {
                    // The update handler is empty, so no data is migrated; the store was just
                    // cleared. A failure here is swallowed so navigation still happens.
                    await ApplicationData.Current.SetVersionAsync(App.BackupDataVersion, (request) =>
                    {
                    });
                }
                catch
                { 
                }
                this.Frame.Navigate(typeof(MainPage), null);
                // Clearing the back stack after navigating stops Back on MainPage from returning
                // here.
                this.Frame.BackStack.Clear();
            }
            catch { }
        }

        private async Task<bool> CheckAndClean()
        {
            this.ProgressRing.IsActive = true;
            this.textBlock.Text = "正在准备...";
            try
            {
                await Task.Delay(2000);
                var shared = await ApplicationData.Current.LocalFolder.GetFolderAsync("Shared");
                var transfers = await shared.GetFolderAsync("Transfers");
                // At most two items from index 0 are requested; only whether any exists matters.
                IReadOnlyList<IStorageItem> items = await transfers.GetItemsAsync(0, 2);
                if (items.Count > 0)
                {
                    return true;
                }
            }
            catch (FileNotFoundException) { }
            catch
            {
                // Any other failure clears nothing: Copy lists the folder again and offers Retry if
                // it fails there too.
                return true;
            }

            // Reached when Transfers is empty or Shared or Transfers is missing
            // (FileNotFoundException): app data is cleared with no backup made.
            await ApplicationData.Current.ClearAsync();
            this.ProgressRing.IsActive = false;
            this.textBlock.Text = string.Empty;
            return false;
        }

        private async Task<bool> Copy()
        {
            this.ProgressRing.IsActive = true;
            this.textBlock.Text = "正在备份你的下载内容...";
            try
            {
                await Task.Delay(3000);
                var shared = await ApplicationData.Current.LocalFolder.GetFolderAsync("Shared");
                var transfers = await shared.GetFolderAsync("Transfers");
                // Only files directly inside Transfers are listed; any subfolders are not moved
                // and are deleted by the ClearAsync below.
                IReadOnlyList<StorageFile> fileList = await transfers.GetFilesAsync();
                this.textBlock.Text += "\n已获取文件清单,一共" + fileList.Count+"个文件";
                // OpenIfExists keeps an earlier backup folder and its contents, so a retry adds the
                // files still left in Transfers to those an earlier attempt already moved there.
                var backupFolder = await KnownFolders.VideosLibrary.CreateFolderAsync("WELNOTIA_Backup", CreationCollisionOption.OpenIfExists);
                this.textBlock.Text += "\n已创建目标文件夹";
                List<Task> works = new List<Task>();
                this.textBlock.Text += "\n正在移动文件，请勿关闭应用...";
                foreach (var file in fileList)
                {
                    if (file != null)
                    {
                        // All moves start at once, and ReplaceExisting overwrites a same-named
                        // file already in the backup folder.
                        works.Add(file.MoveAsync(backupFolder, file.Name, NameCollisionOption.ReplaceExisting).AsTask());
                    }
                }
                // If any move fails, WaitAll throws an AggregateException that the catch below
                // takes, so app data is not cleared and files already moved stay in the backup
                // folder.
                Task.WaitAll(works.ToArray(), CancellationToken.None);
                await ApplicationData.Current.ClearAsync();
                await ApplicationData.Current.SetVersionAsync(App.BackupDataVersion, (request) =>
                {
                });
                this.textBlock.Text += "\n你的数据已经备份到视频库中.";
                return true;
            }
            catch (Exception)
            {
                this.textBlock.Text += "\n备份失败，请检查你的视频库剩余空间和视频存储位置。";
                return false;
            }
            finally
            {
                this.ProgressRing.IsActive = false;
            }
        }

        /// <summary>
        /// Retry reruns CheckAndClean, so if every file was already moved, Transfers is now empty
        /// and only the data clear happens.
        /// </summary>
        private async void RetryBtn_Click(object sender, RoutedEventArgs e)
        {
            await Backup();
        }
    }
}
