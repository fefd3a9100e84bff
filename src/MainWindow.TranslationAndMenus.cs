/*
 * Implements the main window's language switching, menu and tray handlers, hosting selection, link
 * copying, keyboard shortcuts and disposal. Translate rewrites every caption through the shared
 * translator field tr and stores the status prefixes t_Wait, t_Active and others, which it then
 * uses to rebuild the tab titles. The settings dialog handler replaces tr and calls Translate when
 * the language changes. Other handlers read and write the shared Options.Instance settings, start
 * shell processes for links, or copy uploaded links from the completed list to the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Diagnostics;

namespace IIIU
{
	/// <summary>
	/// Поле, заполняющее список изображений и отображающее процесс их заливки на сервер
	/// </summary>
	public partial class MainWindow : System.Windows.Forms.Form
	{
        /// <summary>
        /// Перевести поле
        /// </summary>
        /// <param name="Language">Язык перевода</param>
        public void Translate(string Language)
        {
            // Each caption is looked up by its English key in the current translator, so calling
            // this again after tr is replaced relabels the whole window in place.
            this.FileMainMenuItem.Text = this.tr.GetTranslation("File");
            // The main menu and context menu captions for adding files and folders are trimmed,
            // while the matching buttons below use the untrimmed translation.
            this.AddFilesMainMenuItem.Text = this.tr.GetTranslation("Add Files").Trim();
            this.AddFolderMainMenuItem.Text = this.tr.GetTranslation("Add Folder").Trim();
            this.SaveFilesListMainMenuItem.Text = this.tr.GetTranslation("Save files list");
            this.OpenFilesListMainMenuItem.Text = this.tr.GetTranslation("Open files list");
            this.ExitMainMenuItem.Text = this.tr.GetTranslation("Exit");
            // The tray menu reuses the main menu's exit caption, so this line must come after
            // ExitMainMenuItem is translated.
            this.ExitTrayMenuItem.Text = this.ExitMainMenuItem.Text;
            this.SettingsMainMenuItem.Text = this.tr.GetTranslation("Settings");
            this.SetTimerMainMenuItem.Text = this.tr.GetTranslation("Set timer");
            this.CheckForUpdatesMenuItem.Text = this.tr.GetTranslation("Check for update");
            this.HelpMainMenuItem.Text = this.tr.GetTranslation("Help");
            this.HelpMenuItem.Text = this.tr.GetTranslation("Help");
            this.AboutMainMenuItem.Text = this.tr.GetTranslation("About...");
            this.AgentMenuItem.Text = this.tr.GetTranslation("Use Agent");
            this.ShowRecentlyLinksMenuItem.Text = this.tr.GetTranslation("Show recently uploaded links");
            this.SettingsGroupBox.Text = this.tr.GetTranslation("Settings:");
            this.ShowPreviewsCheckBox.Text = this.tr.GetTranslation("Show previews");
            this.SetNameDragDropCheckBox.Text = this.tr.GetTranslation("Specify set name when drag&drop");
            this.ShutdownCheckBox.Text = this.tr.GetTranslation("Shutdown PC");
            this.ImageHostingGroupBox.Text = this.tr.GetTranslation("Imagehosting:");
            this.AddFilesButton.Text = this.tr.GetTranslation("Add Files");
            this.AddFolderButton.Text = this.tr.GetTranslation("Add Folder");
            this.OpenUploadedLinksButton.Text = this.tr.GetTranslation("Open Uploaded Links");
            this.FindDuplicatesButton.Text = this.tr.GetTranslation("Find Duplicate Files");
            this.CalculateButton.Text = this.tr.GetTranslation("Calculate Total File Size");
            this.ClearFilesButton.Text = this.tr.GetTranslation("Clear Files List");
            this.UploadButton.Text = this.tr.GetTranslation("Upload Files");
            this.CancelAllButton.Text = this.tr.GetTranslation("Cancel All");
            // The status prefixes are stored in fields so that other code can build tab titles
            // from them later; they must be assigned before the tab titles below are built.
            this.t_Wait = this.tr.GetTranslation("Wait - ");
            this.t_Active = this.tr.GetTranslation("Active - ");
            this.t_Completed = this.tr.GetTranslation("Completed - ");
            this.t_Errors = this.tr.GetTranslation("Errors - ");
            // Each tab title is a translated prefix followed by the matching counter, e.g. a
            // prefix of "Wait - " and WaitItemsCount of 3 gives "Wait - 3"; the active tab is
            // always reset to a count of 0 here.
            this.MainTabControl.TabPages[0].Text = this.t_Wait + this.WaitItemsCount.ToString();
            this.MainTabControl.TabPages[1].Text = this.t_Active + "0";
            this.MainTabControl.TabPages[2].Text = this.t_Completed + this.CompletedItemsCount.ToString();
            this.MainTabControl.TabPages[3].Text = this.t_Errors + this.ErrorItemsCount.ToString();
            // The agent window's fields are only touched when the AgentActive flag is set.
            if (this.AgentActive)
            {
                // The agent's labels are rebuilt from its own prefixes and its progress bar, with
                // the maximum shown as the total and the current value as the done count.
                Agent.myAgent.AgentTotal.Text = Agent.myAgent.t_Total + Agent.myAgent.AgentProgressBar.Maximum.ToString();
                Agent.myAgent.AgentCurrent.Text = Agent.myAgent.t_Done + Agent.myAgent.AgentProgressBar.Value.ToString();
                Agent.myAgent.CloseAgentMenuItem.Text = this.tr.GetTranslation("Close Agent");
            }
            // These status words are kept in fields rather than applied to controls here, so text
            // already shown in list rows is not changed by a language switch.
            this.t_Cancelled = this.tr.GetTranslation("Cancelled");
            this.t_Cancelling = this.tr.GetTranslation("Cancelling");
            this.t_Retry = this.tr.GetTranslation("Retry");
            this.t_Done = this.tr.GetTranslation("Done!");
            this.t_New = this.tr.GetTranslation("New");
            // Column 4 of the wait list gets no caption here; only columns 0 to 3 and 5 are
            // translated.
            this.WaitLinksList.Columns[0].Text = this.tr.GetTranslation("File path");
            this.WaitLinksList.Columns[1].Text = this.tr.GetTranslation("Set name");
            this.WaitLinksList.Columns[2].Text = this.tr.GetTranslation("Size");
            this.WaitLinksList.Columns[3].Text = this.tr.GetTranslation("Status");
            this.WaitLinksList.Columns[5].Text = this.tr.GetTranslation("Content");
            // The active, completed and error lists copy their captions from the wait list, so
            // these lines depend on the wait list columns having been set just above.
            this.ActiveLinksList.Columns[0].Text = this.WaitLinksList.Columns[0].Text;
            this.ActiveLinksList.Columns[1].Text = this.WaitLinksList.Columns[1].Text;
            this.ActiveLinksList.Columns[2].Text = this.WaitLinksList.Columns[2].Text;
            this.ActiveLinksList.Columns[3].Text = this.WaitLinksList.Columns[3].Text;
            this.CompletedLinksList.Columns[0].Text = this.WaitLinksList.Columns[0].Text;
            this.CompletedLinksList.Columns[1].Text = this.WaitLinksList.Columns[1].Text;
            this.CompletedLinksList.Columns[2].Text = this.WaitLinksList.Columns[2].Text;
            this.CompletedLinksList.Columns[3].Text = this.WaitLinksList.Columns[3].Text;
            this.ErrorLinksList.Columns[0].Text = this.WaitLinksList.Columns[0].Text;
            this.ErrorLinksList.Columns[1].Text = this.WaitLinksList.Columns[1].Text;
            this.ErrorLinksList.Columns[2].Text = this.WaitLinksList.Columns[2].Text;
            // The error list uses "Error" in column 3 where the other lists show "Status".
            this.ErrorLinksList.Columns[3].Text = this.tr.GetTranslation("Error");
            this.SetNameLabel.Text = this.tr.GetTranslation("Set name:");
            this.ConcurrentUploadsLabel.Text = this.tr.GetTranslation("Concurrent uploads:");
            this.AddFilesContextMenuItem.Text = this.tr.GetTranslation("Add Files").Trim();
            this.AddFolderContextMenuItem.Text = this.tr.GetTranslation("Add Folder").Trim();
            this.SaveFilesListContextMenuItem.Text = this.tr.GetTranslation("Save files list");
            this.OpenFilesListContextMenuItem.Text = this.tr.GetTranslation("Open files list");
            this.EditContextMenuItem.Text = this.tr.GetTranslation("Edit");
            this.EditAllFilesContextMenuItem.Text = this.tr.GetTranslation("All files");
            this.EditSelectedFilesContextMenuItem.Text = this.tr.GetTranslation("Selected files");
            this.MarkMenuItem.Text = this.tr.GetTranslation("Mark");
            this.MarkAllLinksMenuItem.Text = this.tr.GetTranslation("All files");
            this.MarkSelectedLinksMenuItem.Text = this.tr.GetTranslation("Selected files");
            this.UnmarkMenuItem.Text = this.tr.GetTranslation("Unmark");
            this.UnmarkAllLinksMenuItem.Text = this.tr.GetTranslation("All files");
            this.UnmarkSelectedLinksMenuItem.Text = this.tr.GetTranslation("Selected files");
            this.MoveOnTopMenuItem.Text = this.tr.GetTranslation("Move selected files to the top");
            this.MoveToBottomMenuItem.Text = this.tr.GetTranslation("Move selected files to the bottom");
            this.FindDuplicateFilesContextMenuItem.Text = this.tr.GetTranslation("Find Duplicate Files").Trim();
            this.CalculateTotalFileSizeMenuItem.Text = this.tr.GetTranslation("Calculate Total File Size").Trim();
            this.ClearLinksContextMenuItem.Text = this.tr.GetTranslation("Clear");
            this.CopyLogContextMenuItem.Text = this.tr.GetTranslation("Copy to clipboard");
            this.SaveToFileLogContextMenuItem.Text = this.tr.GetTranslation("Save to file");
            this.ClearLogContextMenuItem.Text = this.tr.GetTranslation("Clear");
            this.ActiveCancelMenuItem.Text = this.tr.GetTranslation("Cancel uploading");
            this.ActiveCancelAllMenuItem.Text = this.tr.GetTranslation("For all files");
            this.ActiveCancelSelectedMenuItem.Text = this.tr.GetTranslation("For selected files");
            this.CompletedMoveToWaitMenuItem.Text = this.tr.GetTranslation("Move to wait list");
            this.CompletedMoveAllToWaitMenuItem.Text = this.tr.GetTranslation("All files");
            this.CompletedMoveSelectedToWaitMenuItem.Text = this.tr.GetTranslation("Selected files");
            this.CompletedClearMenuItem.Text = this.tr.GetTranslation("Clear");
            this.ErrorsMoveToWaitMenuItem.Text = this.tr.GetTranslation("Move to wait list");
            this.ErrorsMoveToWaitAllMenuItem.Text = this.tr.GetTranslation("All files");
            this.ErrorsMoveToWaitSelectedMenuItem.Text = this.tr.GetTranslation("Selected files");
            this.ErrorsClearMenuItem.Text = this.tr.GetTranslation("Clear");
		}

        # region хост, плагины и настройки
        /// <summary>
        /// Событие клика на пункте в списке фотовыдач
        /// </summary>
        /// <param name="sender">Пункт меню</param>
        /// <param name="e">Параметры</param>
		private void hostingsListMenuItem_Click(object sender, EventArgs e)
        {
            // Заполняется текстом пункта
			ImageHostingBox.Text = (sender as ToolStripMenuItem).Text;
            // Запоминается в настройках последний использованный хостинг
            Options.Instance.RecentHosting = this.ImageHostingBox.Text;
		}
        
        /// <summary>
        /// Событие нажатия на стрелку выпадающего списка настроек выдачи
        /// </summary>
        /// <param name="sender">Кнопка</param>
        /// <param name="e">Параметры</param>
		private void DropDownButton_Click(object sender, EventArgs e)
		{
            // Вычисление позиции выпадающего меню
            Point loc = new Point(ImageHostingGroupBox.Location.X,ImageHostingGroupBox.Location.Y + 36);
            // The location is built in the parent's client coordinates, 36 pixels below the group
            // box's top-left corner, and converted to screen coordinates because showing a menu at
            // a Point positions it on the screen.
            loc = ImageHostingGroupBox.Parent.PointToScreen(loc);
            // Отображение выпадающего меню
			this.HostingsListMenu.Show(loc);
		}
        # endregion

        # region служебные события
        /// <summary>
        /// Нажали пункт меню "Параметры"
        /// </summary>
        /// <param name="sender">Пункт меню</param>
        /// <param name="e">Параметры</param>
		private void SettingsMenuItem_Click(object sender, EventArgs e)
		{
            // The using block disposes the settings window once the dialog closes, whatever the
            // result.
            using (SettingsWindow sw = new SettingsWindow())
            {
                // The language is captured before the dialog opens so a change can be detected by
                // comparing it after the dialog returns OK.
                string ct_lang = Options.Instance.CurrentLanguage;

                if (sw.ShowDialog() == DialogResult.OK)
                {
                    // The new settings are applied only on OK: concurrent upload count, then proxy
                    // settings, then language if it changed.
                    this.ConcurentUploadsBox.Value = Options.Instance.ConcurrentUploads;
                    this.SettingProxy();
                    if (Options.Instance.CurrentLanguage != ct_lang)
                    {
                        string lang = Options.Instance.CurrentLanguage;
                        // A fresh translator for the "Main Window" section replaces the old one,
                        // and every later lookup in this window goes through it.
                        this.tr = new Translator(lang, "Main Window");
                        // For the "Internal" language the new translator is still kept, but the
                        // window is not relabelled; the user is told to restart instead and
                        // Translate is skipped.
                        if (lang == "Internal")
                        {
                            MessageBox.Show(this.tr.GetTranslation("You must restart program to apply selected language settings"), this.tr.GetTranslation("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        this.Translate(lang);
                    }
                }
            }
		}

        /// <summary>
        /// Событие при обработке системных кнопок заголовока окна. На данный момент только "Свернуть в трей"
        /// </summary>
        /// <param name="m">Сообщение WM_SYSCOMMAND</param>
		protected override void WndProc(ref Message m)
		{
			// 0x112 is the Win32 WM_SYSCOMMAND message, as the summary notes.
			if (m.Msg == 0x112)
			{
				// 0xF020 is the Win32 SC_MINIMIZE command; the window is hidden instead of
				// minimized, which sends it to the tray.
				if (m.WParam.ToInt32() == 0xF020)
				{
					this.Hide();
					// Returning here keeps the message from reaching the base handler, so the
					// normal minimize never happens.
					return;
				}
			}
			// Every other message, including other system commands, gets the default handling.
			base.WndProc(ref m);
		}

        /// <summary>
        /// Событие клика на пункте меню трея "Главное окно"
        /// </summary>
        /// <param name="sender">Пункт меню</param>
        /// <param name="e">Параметры</param>
		private void ShowHideTrayMenuItem_Click(object sender, EventArgs e)
		{
            // Если окно было скрыто
			if (!this.Visible)
			{
                // Показываем в таскбаре
				this.ShowInTaskbar = true;
                // Показываем окно
				this.Show();
			}
            else // Если окно не было скрыто, скрываем его
			{
				// Hiding leaves ShowInTaskbar as it is; the branch above sets it back to true
				// before showing.
				this.Hide();
			}
		}

        /// <summary>
        /// Нажат пункт меню "Диспетчер плагинов"
        /// </summary>
        /// <param name="sender">Пункт меню</param>
        /// <param name="e">Параметры</param>
		private void PluginManagerMenuItem_Click(object sender, EventArgs e)
		{
            // Сбрасывание флага-необходимости перезагрузки плагинов
			PluginControl.Instance.NeedReloadPlugins = false;

            // The plugin manager window is disposed when the using block ends.
            using (PluginManager pm = new PluginManager())
            {
                // Plugins are reloaded either when the dialog returns OK or when the manager
                // raised NeedReloadPlugins during the dialog, which is why the flag is cleared
                // just before opening it.
                if (pm.ShowDialog() == DialogResult.OK || PluginControl.Instance.NeedReloadPlugins)
                {
                    this.loadPluginsToMemory();
                }
            }
		}

		/// <summary>
		/// Opens the donation page in the default browser.
		/// </summary>
		private void DonateMenuItem_Click(object sender, EventArgs e)
		{
			// Any failure to start the browser is caught and ignored, so the user gets no message.
			try
			{
				Process.Start("http://www.uploader.example/soft/iiidonate.php");
			}
			catch
			{
			}
		}

		/// <summary>
		/// Starts a mailto link with a preset subject, so the default mail client opens a new
		/// message.
		/// </summary>
		private void SupportMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start("mailto:support@uploader.example?subject=IIIU Support");
			}
			catch (Exception Err)
			{
				// On failure the support address is appended to the error text so the user can
				// still write manually.
				MessageBox.Show(Err.Message + "\nemail: support@uploader.example", "Send email error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Opens the program's forum thread in the default browser.
		/// </summary>
		private void HomeForumMenuItem_Click(object sender, EventArgs e)
        {
			try
			{
				Process.Start("http://www.uploader.example/forum/showthread.php?t=20949");
			}
			catch(Exception Err)
			{
				// On failure the message shows the thread address so it can be opened by hand.
				MessageBox.Show(Err.Message + "\nURL: http://www.uploader.example/forum/showthread.php?t=20949", "Open URL error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Opens the download page for the companion downloader program in the default browser.
		/// </summary>
		private void GetIIIDownloaderMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start("http://www.uploader.example/soft/getiiid.php?ext=rar");
			}
			catch(Exception Err)
			{
				// On failure the download address is shown together with the error text.
				MessageBox.Show(Err.Message + "\nURL: http://www.uploader.example/soft/getiiid.php?ext=rar", "Open URL error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Сработка при потерянном фокусе на текстбоксе с именем по умолчанию.
        /// Проставляет имя "Unknown Set", если имя пользователем не введено/введены только пробелы.
		/// </summary>
        /// <param name="sender">Текстбокс</param>
        /// <param name="e">Параметры</param>
		private void SetNameBox_Leave(object sender, EventArgs e)
		{
            // Убираем лишние пробелы
			this.SetNameBox.Text = this.SetNameBox.Text.Trim();
            // Если стало пустой строкой проставляем имя по умолчанию
            if (this.SetNameBox.Text == "")
            {
                this.SetNameBox.Text = "Unknown Set";
            }
		}
        # endregion

        #region Закрытие окна
        /// <summary>
        /// Событие закрытия формы
        /// </summary>
        /// <param name="sender">Форма</param>
        /// <param name="e">Параметры</param>
        private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Если стоит флаг автообновления
            if (this.autoUpdate)
            {
                // The updater is started with the running executable's path wrapped in double
                // quotes, so a path containing spaces arrives as one argument; any error starting
                // it is ignored, since the form is already closed.
                try
                {
                    // Вызываем обновлятель с путём к программе
                    Process.Start(Options.Instance.UpdaterPath, "\"" + Application.ExecutablePath + "\"");
                }
                catch { }
            }
        }
        #endregion

        #region Копирование ссылок
		/// <summary>
		/// Copies the links of the selected completed items to the clipboard, one per line.
		/// </summary>
		private void CompletedCopyImageLinkMenuItem_Click(object sender, EventArgs e)
		{
			// With nothing selected the clipboard is left untouched and only the menu is hidden.
			if (this.CompletedLinksList.SelectedItems.Count != 0)
			{
                try
                {
                    // The clipboard is cleared first, so if a later step throws, it is left empty
                    // instead of holding old content.
                    Clipboard.Clear();
                    // links starts as null; concatenating null with a string gives that string, so
                    // the first pass works without a special case.
                    String links = null;
                    foreach (ListViewItem item in this.CompletedLinksList.SelectedItems)
                    {
                        // The link is read from subitem 8 of each row and every link ends with a
                        // newline, e.g. two rows "a" and "b" give "a", newline, "b", newline.
                        links = links + item.SubItems[8].Text + Environment.NewLine;
                    }
                    Clipboard.SetText(links);
                }
                catch (Exception Err)
                {
                    // Clipboard or list errors are reported in a message box instead of escaping
                    // the handler.
                    MessageBox.Show(Err.Message, "Copying selected image link error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
			}
			// The context menu is hidden on every path, whether or not anything was copied.
			this.CompletedContextMenu.Hide();
		}

		/// <summary>
		/// Copies the links of all completed items, in list order, one per line.
		/// </summary>
		private void CompletedCopyAllImageLinkMenuItem_Click(object sender, EventArgs e)
		{
			// With a zero counter nothing happens and the clipboard keeps its content.
			if (this.CompletedItemsCount != 0)
			{
                try
                {
                    Clipboard.Clear();
                    String links = null;
                    // The loop runs over the first CompletedItemsCount rows, so it relies on that
                    // counter matching the number of items in the completed list.
                    for (int i = 0; i < this.CompletedItemsCount; i++)
                    {
                        links = links + this.CompletedLinksList.Items[i].SubItems[8].Text + Environment.NewLine;
                    }
                    Clipboard.SetText(links);
                }
                catch (Exception Err)
                {
                    // Any failure during the copy is shown with its own title, separate from the
                    // selected-items error.
                    MessageBox.Show(Err.Message, "Copying all image link error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
			}
		}
        # endregion

        /// <summary>
        /// Изменился текст в хостингбоксе 
        /// </summary>
        /// <param name="sender">Хостинбокс</param>
        /// <param name="e">Параметры</param>
        private void ImageHostingBox_TextChanged(object sender, EventArgs e)
        {
            // Последний использвоанный хостинг запоминается в настройках
            Options.Instance.RecentHosting = this.ImageHostingBox.Text;
        }

        /// <summary>
        /// Нажатие клавиш
        /// </summary>
        /// <param name="sender">Форма</param>
        /// <param name="e">Параметры</param>
        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl + + - Включает окно выбора изображений
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Add)
            {
                // Keys.Add is the numeric keypad plus key; PerformClick runs the button's own
                // click handler, so the shortcut behaves exactly like clicking.
                this.AddFilesButton.PerformClick();
            }
            // Shift + + - Включает окно выбора папки изображений
            if (e.Modifiers == Keys.Shift && e.KeyCode == Keys.Add)
            {
                this.AddFolderButton.PerformClick();
            }
            // Ctrl + Enter - Включает заливку на фотовыдачу
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Return)
            {
                // Control plus Enter starts the upload through the upload button's handler.
                this.UploadButton.PerformClick();
            }
        }

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        /// <param name="disposing">Освобождать ли управляемые ресурсы</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing from managed code and only if
            // the container was created.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The base Form is always disposed, whatever the disposing flag.
            base.Dispose(disposing);
        }
    }
} 
