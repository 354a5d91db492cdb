using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SELSATO.DotNetZipUtil;
using SELSATO.MELMEBEX.ZALRITIX.Design;
using SELSATO.MELMEBEX.ZALRITIX.IO.CatalogInfo;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using SELSATO.MELMEBEX.ZALRITIX.IO.ProductInfo;
using SELSATO.MELMEBEX.ZALRITIX.IO.Setting;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using SELSATO.MELMEBEX.ZALRITIX.Thumbnail;
using WF = System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX
{
	/// <summary>
	/// MDI 親フォーム。
	/// </summary>
	public class MainForm : WF.Form
	{
		/// <summary>
		/// アプリケーションの設定。
		/// </summary>
		internal Setting Setting;

		/// <summary>
		/// 製品の情報。
		/// </summary>
		internal ProductInfo ProductInfo;

		/// <summary>
		/// コマンドライン引数を保持。
		/// </summary>
		private CommandLineArgs appArgs;

		/// <summary>
		/// MainForm クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="args">コマンドライン引数。</param>
		public MainForm(CommandLineArgs args)
		{
			appArgs = args;

			InitializeComponent();
		}

		/// <summary>
		/// ウィンドウメッセージを送信。
		/// </summary>
		/// <param name="hWnd">メッセージを受け取るウィンドウのハンドル。</param>
		/// <param name="Msg">送信するメッセージ。</param>
		/// <param name="wParam">追加のメッセージ情報。1 番目のメッセージパラメータ。</param>
		/// <param name="lParam">追加のメッセージ情報。2 番目のメッセージパラメータ。</param>
		/// <returns>メッセージ処理の結果。</returns>
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		internal static extern IntPtr SendMessage(
			IntPtr hWnd,
			uint Msg,
			IntPtr wParam,
			IntPtr lParam);

		/// <summary>
		/// プロセス間通信をするための構造体。
		/// </summary>
		private struct COPYDATASTRUCT
		{
			/// <summary>
			/// アプリケーションが使用するデータ。
			/// </summary>
			internal IntPtr dwData;

			/// <summary>
			/// lpData が指すデータのバイト数。
			/// </summary>
			internal uint cbData;

			/// <summary>
			/// 送信するデータが置かれているバッファへのポインタ。
			/// </summary>
			internal IntPtr lpData;
		}

		/// <summary>
		/// ウィンドウメッセージ。
		/// </summary>
		private static readonly uint WM_COPYDATA = 0x004A;

		/// <summary>
		/// プロセス間通信でランチャのプロセスにメッセージを送る。
		/// </summary>
		/// <param name="id">ランチャに渡すパラメータ。</param>
		internal static void SendMessageToLauncher(string id)
		{
			if (string.IsNullOrEmpty(id))
			{
				return;
			}

			JLogger.Logging(JLogger.LogLevel.Debug, id);

			// 実行中のランチャに対してメッセージを送る。
			foreach (var process in Process.GetProcessesByName("ZALRITIXLauncher"))
			{
				// 送信するデータの作成
				var data = new COPYDATASTRUCT();
				data.dwData = IntPtr.Zero;
				data.lpData = Marshal.StringToHGlobalUni(id);
				data.cbData = (uint)(id.Length + 1) * 2;

				// 構造体をポインタに変換
				var ptrCopyData = Marshal.AllocHGlobal(Marshal.SizeOf(data));
				Marshal.StructureToPtr(data, ptrCopyData, false);

				// メッセージの送信
				SendMessage(process.MainWindowHandle, WM_COPYDATA, IntPtr.Zero, ptrCopyData);

				// ポインタを使用したメモリの開放
				Marshal.FreeHGlobal(data.lpData);
				Marshal.FreeHGlobal(ptrCopyData);
			}
		}

		/// <summary>
		/// 実行アプリケーションのタイトルを取得する。
		/// </summary>
		/// <returns>実行アプリケーションのタイトル。</returns>
		internal static string GetApplicationTitle()
		{
			return ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(
				Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute))).Title;
		}

		/// <summary>
		/// デザインテンプレートプレビューウィンドウのリストを保持。
		/// </summary>
		private List<PreviewForm> previewForms = new List<PreviewForm>();

		/// <summary>
		/// 最後にサムネイル出力を行ったフォルダのパス。
		/// </summary>
		private string lastThumbExportDirPath = string.Empty;

		/// <summary>
		/// ウィンドウメニューに追加した項目のリスト。
		/// </summary>
		private List<ToolStripItem> windowMenus = new List<ToolStripItem>();

		#region メニューからのイベント

		#region 初回表示時処理

		/// <summary>
		/// 初回表示時の処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void MainForm_Shown(object sender, EventArgs e)
		{
			// プロセス間通信でランチャにメッセージを送る
			SendMessageToLauncher(appArgs.StartupID);

			// 画面更新
			UpdateUIFromMdiChildForm(ActiveMdiChild as DesignForm);
		}

		#endregion

		/// <summary>
		/// デザインテンプレートが保存されているかを調べる。
		/// </summary>
		/// <param name="activeForm">アクティブな MDI 子フォーム。</param>
		/// <returns>真 - 保存されている、偽 - 保存されていない。</returns>
		private bool IsUnsavedDesign(DesignForm activeForm)
		{
			if (activeForm != null)
			{
				// デザインテンプレートが保存されていない場合
				if (!File.Exists(activeForm.DesignFormData.DesignTemplateFilePath))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 印刷可能領域が設定されているかを調べる。
		/// </summary>
		/// <param name="designFormData">データ。</param>
		/// <returns>真 - 設定されている、偽 - 設定されていない。</returns>
		private bool CheckPrintableArea(DesignFormData designFormData)
		{
			// 編集があり、印刷可能領域が無い場合
			if (designFormData.IsEdited && !designFormData.HasPrintableArea && designFormData.DesignTemplate.IsAutoComp)
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "印刷可能領域が無いまま保存");

				MessageBox.Show(
					$"印刷可能領域が設定されていません。\r\n1つ以上設定してください。",
					GetApplicationTitle(),
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);

				return false;
			}

			return true;
		}

		/// <summary>
		/// データが変更されていた場合は、保存を促す。
		/// 保存する前に、印刷可能領域がチェックが行われる。
		/// </summary>
		/// <param name="activeForm">アクティブな MDI 子フォーム。</param>
		/// <param name="notSaveIsCancel">保存しないの場合にキャンセルする - 真、しない - 偽。</param>
		/// <returns>真 - 保存した or 変更がなかった or 保存しない、偽 - キャンセル。</returns>
		private bool CheckSave(DesignForm activeForm, bool notSaveIsCancel)
		{
			// アクティブな MDI 子フォームが有る場合
			if (activeForm != null)
			{
				// デザインテンプレートが有る場合
				if (File.Exists(activeForm.DesignFormData.DesignTemplateFilePath))
				{
					// 編集がされている場合
					if (activeForm.DesignFormData.IsEdited)
					{
						var dialogResult = MessageBox.Show(
							$"\"{activeForm.DesignFormData.DesignName}\"は変更されています。\r\n保存しますか？",
							"保存",
							MessageBoxButtons.YesNoCancel,
							MessageBoxIcon.Warning);

						if (dialogResult == DialogResult.Cancel)
						{
							JLogger.Logging(JLogger.LogLevel.Info, "デザイン保存のキャンセル");

							return false;
						}
						else if (dialogResult == DialogResult.No)
						{
							JLogger.Logging(JLogger.LogLevel.Info, "デザイン保存しない");

							// 保存しないがキャンセル扱いの場合
							if (notSaveIsCancel)
							{
								return false;
							}
						}
						else if (dialogResult == DialogResult.Yes)
						{
							// 印刷可能領域のチェック不合格の場合
							if (!CheckPrintableArea(activeForm.DesignFormData))
							{
								return false;
							}

							// 上書き保存
							SaveEvent(activeForm, EventArgs.Empty);
						}
					}
				}
				else
				{
					// 編集されている場合
					if (activeForm.DesignFormData.IsEdited)
					{
						// 印刷可能領域のチェック不合格の場合
						if (!CheckPrintableArea(activeForm.DesignFormData))
						{
							return false;
						}

						// 名前を付けて保存
						if (!SaveAsEventProc(activeForm))
						{
							return false;
						}
					}
				}
			}

			return true;
		}

		#region キーイベント

		#region ファイルメニュー

		#region 新規作成

		/// <summary>
		/// MDI 子フォームの作成。
		/// </summary>
		/// <param name="designFormData">データ。</param>
		private void CreateDesignForm(DesignFormData designFormData)
		{
			// MDI 子フォームの作成
			var form = new DesignForm();
			form.DesignFormData = designFormData;
			form.MdiParent = this;
			form.Show();

			form.Activated += MdiChildForm_Activated;
			form.FormClosing += MdiChildForm_FormClosing;
			form.ChangedTabPage += MdiChildForm_ChangedTabPage;
			form.ChangedEditMode += MdiChildForm_ChangedEditMode;
			form.Disposed += MdiChildForm_Disposed;

			// 編集コマンドのイベントハンドラを登録
			form.DesignFormData.UndoRedoManager.DoCommand += UndoRedoManager_DoCommand;

			// ウィンドウメニューに追加
			AddWindowMenu(form);

			// 画面更新
			UpdateUIFromMdiChildForm(form);
		}

		/// <summary>
		/// MDI 子フォーム破棄のイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void MdiChildForm_Disposed(object sender, EventArgs e)
		{
			// 不要になったメモリを明示的に回収する
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}

		/// <summary>
		/// 編集コマンドが実行されたイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void UndoRedoManager_DoCommand(object sender, EventArgs e)
		{
			// 画面更新
			UpdateUIFromMdiChildForm(ActiveMdiChild as DesignForm);
		}

		/// <summary>
		/// 編集モードが変更されたイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void MdiChildForm_ChangedEditMode(object sender, EventArgs e)
		{
			// 画面更新
			UpdateUIFromMdiChildForm(ActiveMdiChild as DesignForm);
		}

		/// <summary>
		/// 選択されているタブページが変更されたイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void MdiChildForm_ChangedTabPage(object sender, EventArgs e)
		{
			// 画面更新
			UpdateUIFromMdiChildForm(ActiveMdiChild as DesignForm);
		}

		/// <summary>
		/// MDI 子フォームクローズのイベント処理。
		/// 編集している場合は、編集内容の登録を促す。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void MdiChildForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			var form = (DesignForm)sender;
			JLogger.Logging(JLogger.LogLevel.Info, form.Text);
			
			// 編集を保存しない場合
			if (!CheckSave(form, false))
			{
				// テンプレートが保存されていない場合
				if (IsUnsavedDesign(form))
				{
					if (MessageBox.Show(
							"編集したデザインは保存されませんがよろしいですか？",
							"閉じる",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question) == DialogResult.No)
					{
						e.Cancel = true;
						return;
					}
				}
				else
				{
					// テンプレートが保存されている場合
					e.Cancel = true;
					return;
				}
			}

			// ウィンドウメニューから削除
			RemoveWindowMenu(form);

			// 画面更新
			UpdateUIFromMdiChildForm(null);
		}

		/// <summary>
		/// MDI子フォームアクティブ時のイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void MdiChildForm_Activated(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Debug, ((DesignForm)ActiveMdiChild).Text);

			// 画面更新
			UpdateUIFromMdiChildForm(ActiveMdiChild as DesignForm);
		}

		/// <summary>
		/// 画面更新。
		/// </summary>
		/// <param name="activeForm">アクティブな MDI 子フォーム、</param>
		private void UpdateUIFromMdiChildForm(DesignForm activeForm)
		{
			CheckToolButtonEnabled(activeForm);
			CheckTopMenuEnabled(activeForm);
			CheckFileTopMenuEnabled(activeForm);
			CheckToolMenuEnabled();
			CheckViewMenuEnabled();
			CheckEditMenuEnabled();
		}

		/// <summary>
		/// ツールボタンを更新。
		/// </summary>
		/// <param name="activeForm">アクティブな MDI 子フォーム、</param>
		private void CheckToolButtonEnabled(DesignForm activeForm)
		{
			// 上書き保存ボタンの更新
			SaveTool.Enabled = false;
			if (activeForm != null)
			{
				SaveTool.Enabled = activeForm.DesignFormData.IsEdited && File.Exists(activeForm.DesignFormData.DesignTemplateFilePath);
			}

			// グリッド表示のチェックボタンの更新
			GridTool.Enabled = false;
			if (activeForm != null && activeForm.IsDisplayDesignEditPage)
			{
				GridTool.Enabled = true;
				GridTool.Checked = activeForm.DesignFormData.EnabledGrid;
			}

			// ルーラー表示のチェックボタンの更新
			RulerTool.Enabled = false;
			if (activeForm != null && activeForm.IsDisplayDesignEditPage)
			{
				RulerTool.Enabled = true;
				RulerTool.Checked = activeForm.DesignFormData.EnabledRuler;
			}
		}

		/// <summary>
		/// グリッド表示クリック処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void GridTool_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			SwitchEnabledGrid();
		}

		/// <summary>
		/// グリッド表示切り替え。
		/// </summary>
		private void SwitchEnabledGrid()
		{
			var form = ActiveMdiChild as DesignForm;
			if (form == null)
			{
				return;
			}

			GridTool.Checked = !GridTool.Checked;
			form.DesignFormData.EnabledGrid = GridTool.Checked;
		}

		/// <summary>
		/// ルーラー表示切り替え。
		/// </summary>
		private void SwitchEnabledRuler()
		{
			var form = ActiveMdiChild as DesignForm;
			if (form == null)
			{
				return;
			}

			RulerTool.Checked = !RulerTool.Checked;
			form.DesignFormData.EnabledRuler = RulerTool.Checked;
		}

		/// <summary>
		/// ルーラー表示クリック処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void RulerTool_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			SwitchEnabledRuler();
		}

		#endregion

		/// <summary>
		/// トップメニューを更新。
		/// </summary>
		/// <param name="activeForm">アクティブな MDI 子フォーム、</param>
		private void CheckTopMenuEnabled(DesignForm activeForm)
		{
			// 編集メニュー
			EditTopMenu.Enabled = false;
			if (activeForm != null && activeForm.IsDisplayDesignEditPage && activeForm.IsEditingCompositionItem)
			{
				EditTopMenu.Enabled = true;
			}
		}

		/// <summary>
		/// ファイルメニューを更新。
		/// </summary>
		/// <param name="activeForm">アクティブな MDI 子フォーム、</param>
		private void CheckFileTopMenuEnabled(DesignForm activeForm)
		{
			CloseMenu.Enabled = (activeForm != null);

			SaveMenu.Enabled = false;
			if (activeForm != null)
			{
				SaveMenu.Enabled = activeForm.DesignFormData.IsEdited && File.Exists(activeForm.DesignFormData.DesignTemplateFilePath);
			}

			SaveAsMenu.Enabled = (activeForm != null);
		}

		/// <summary>
		/// ドロップダウンのイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void FileTopMenu_DropDownOpening(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			CheckFileTopMenuEnabled(ActiveMdiChild as DesignForm);
		}

		/// <summary>
		/// 新しいデザインテンプレートを作成する。
		/// </summary>
		private void NewEventProc()
		{
			var designAddForm = new DesignAddForm();

			if (!designAddForm.CanShowDialog)
			{
				return;
			}

			Activate();

			designAddForm.Owner = this;
			if (designAddForm.ShowDialog() == DialogResult.OK)
			{
				var designFormData = new DesignFormData();
				designFormData.App = designAddForm.SelectedApp;
				designFormData.Profile = designAddForm.SelectedProfile;
				designFormData.AppSetting = this.Setting;
				designFormData.ProductInfo = this.ProductInfo;
				designFormData.EnabledGrid = true;
				designFormData.EnabledRuler = true;

				designFormData.DesignName = designAddForm.NewDesignName;
				designFormData.CreateDesignFormData();

				// 編集の状態を監視
				designFormData.EditedChanged += DesignFormData_EditedChanged;

				// 新しい MDI 子フォームの作成
				CreateDesignForm(designFormData);
			}
		}

		/// <summary>
		/// 編集の状態が変更された。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void DesignFormData_EditedChanged(object sender, EventArgs e)
		{
			UpdateUIFromMdiChildForm(ActiveMdiChild as DesignForm);
		}

		/// <summary>
		/// 新規作成クリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void NewEvent(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			NewEventProc();
		}

		/// <summary>
		/// デザインテンプレートが登録されているが調べる。
		/// </summary>
		/// <returns>真 - 登録されている、偽 - 登録されていない。</returns>
		private bool IsRegisterdDesignTemplate()
		{
			if (IO.DesignTemplate.DesignTemplateFile.EnumerateDesignTemplateFilePath(Setting.Common.SaveDirectoryPath).Count == 0)
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "デザインテンプレートが登録されていない > {0}" , Setting.Common.SaveDirectoryPath);

				// デザインが登録されていない場合は表示しない
				MessageBox.Show(
					"デザインが登録されていません。\r\n新しくデザインを作成するか、保存されているフォルダをオプションから設定してください。",
					"デザインを開く",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);

				return false;
			}

			return true;
		}

		/// <summary>
		/// デザインテンプレートを開く。
		/// </summary>
		private void OpenEventProc()
		{
			if (!IsRegisterdDesignTemplate())
			{
				return;
			}

			var selectDesignForm = new SelectDesignForm();
			selectDesignForm.Owner = this;
			selectDesignForm.BaseDirectoryPath = Setting.Common.SaveDirectoryPath;
			if (selectDesignForm.ShowDialog() == DialogResult.OK)
			{
				// デザインテンプレートを開く
				OpenDesign(selectDesignForm.SelectedDesignFolderPath);
			}
		}

		/// <summary>
		/// デザインテンプレートを開く処理。
		/// </summary>
		/// <param name="dirPath">開くデザイン保存フォルダのパス。</param>
		private void OpenDesign(string dirPath)
		{
			var designFormData = new DesignFormData();
			designFormData.AppSetting = this.Setting;
			designFormData.ProductInfo = this.ProductInfo;
			designFormData.EnabledGrid = true;
			designFormData.EnabledRuler = true;

			// 編集の状態を監視
			designFormData.EditedChanged += DesignFormData_EditedChanged;

			if (designFormData.Load(dirPath, false))
			{
				CreateDesignForm(designFormData);
			}

			Activate();
		}

		/// <summary>
		/// 開くクリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void OpenEvent(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			OpenEventProc();
		}

		/// <summary>
		/// デザインテンプレートから写しを作成し、編集可能な状態で開かせる。
		/// </summary>
		private void CloneOpenEventProc()
		{
			if (!IsRegisterdDesignTemplate())
			{
				return;
			}

			var selectDesignForm = new SelectDesignForm();
			selectDesignForm.Owner = this;
			selectDesignForm.BaseDirectoryPath = Setting.Common.SaveDirectoryPath;
			if (selectDesignForm.ShowDialog() == DialogResult.OK)
			{
				var designFormData = new DesignFormData();
				designFormData.AppSetting = this.Setting;
				designFormData.ProductInfo = this.ProductInfo;
				designFormData.EnabledGrid = true;
				designFormData.EnabledRuler = true;

				// 編集の状態を監視
				designFormData.EditedChanged += DesignFormData_EditedChanged;

				// デザインテンプレートを開く
				if (designFormData.Load(selectDesignForm.SelectedDesignFolderPath, false))
				{
					// 写しの作成のダイアログを出す
					var cloneForm = new DesignCloneForm();
					cloneForm.Owner = this;
					cloneForm.DesignFormData = designFormData;
					cloneForm.OriginDesignName = designFormData.DesignName;
					if (cloneForm.ShowDialog() == DialogResult.OK)
					{
						designFormData.OriginDesignName = designFormData.DesignName;

						// 新しいデザイン名に変更
						designFormData.DesignName = cloneForm.NewDesignName;

						// 開いたデザインを複製状態に変更
						designFormData.IsCloned = true;

						// 編集の状態を監視
						designFormData.EditedChanged += DesignFormData_EditedChanged;

						// 複製したデザインなので カタログ管理情報のデザイン番号 と デザイン名 を作成する
						designFormData.ExchangeCatalogDesignName();

						// MDI 子フォームの作成
						CreateDesignForm(designFormData);

						// 編集した状態にする
						designFormData.IsEdited = true;
					}
				}
			}
		}

		/// <summary>
		/// デザインテンプレートの写しを開くクリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void CloneOpenEvent(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			CloneOpenEventProc();
		}

		/// <summary>
		/// 保存クリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void SaveEvent(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			// 保存の確認から呼ばれた場合は、そのフォームを保存する
			var designForm = (sender as DesignForm) ?? (ActiveMdiChild as DesignForm);

			// 印刷可能領域のチェック不合格の場合
			if (!CheckPrintableArea(designForm.DesignFormData))
			{
				return;
			}

			designForm.DesignFormData.Save(string.Empty, false);
		}

		/// <summary>
		/// 名前を付けて保存の処理
		/// </summary>
		/// <param name="designForm">保存する MDI 子フォーム。</param>
		/// <returns>上書き保存→真、キャンセル→偽。</returns>
		private bool SaveAsEventProc(DesignForm designForm)
		{
			bool result = false;
			var appDirPath = Path.Combine(Setting.Common.SaveDirectoryPath, designForm.DesignFormData.App.Caption);
			var designDirPath = string.Empty;
			if (!designForm.DesignFormData.ExistsAppFolder())
			{
				designDirPath = appDirPath;

				JLogger.Logging(JLogger.LogLevel.Debug, "種別フォルダがない");
			}
			else
			{
				var saveAsForm = new SaveAsForm();
				saveAsForm.Owner = this;
				saveAsForm.App = designForm.DesignFormData.App;
				saveAsForm.BaseDirectoryPath = appDirPath;
				if (saveAsForm.ShowDialog() == DialogResult.OK)
				{
					designDirPath = saveAsForm.SelectedDesignFolderPath;
				}
			}

			// 名前を付けて保存する場合
			if (!string.IsNullOrEmpty(designDirPath))
			{
				designDirPath = Path.Combine(designDirPath, designForm.DesignFormData.DesignName);

				// デザインテンプレートが存在する場合
				if (IO.DesignTemplate.DesignTemplateFile.Exists(designDirPath))
				{
					var dr = MessageBox.Show(
							"この場所にはデザインが既にあります。\r\nデザインを上書きしますか？",
							"デザインの上書きの確認",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question);

					if (dr == DialogResult.No)
					{
						JLogger.Logging(JLogger.LogLevel.Info, "デザイン上書きのキャンセル");
						return false;
					}

					JLogger.Logging(JLogger.LogLevel.Info, "デザイン上書き");
				}

				designForm.DesignFormData.Save(designDirPath, true);
				result = true;
			}

			return result;
		}

		/// <summary>
		/// 名前を付けて保存クリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void SaveAsEvent(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			var designForm = ActiveMdiChild as DesignForm;

			// 印刷可能領域のチェック不合格の場合
			if (!CheckPrintableArea(designForm.DesignFormData))
			{
				return;
			}

			// 名前を付けて保存の処理
			SaveAsEventProc(designForm);
		}

		/// <summary>
		/// アプリのパラメータで指定されたサイズのサムネイルを作成
		/// </summary>
		/// <param name="designZipfile">デザイン圧縮ファイルのパス</param>
		/// <param name="saveBaseDir">サムネイル保存フォルダのパス</param>
		/// <param name="enterNameXml">名入れ項目XML</param>
		/// <param name="designFormData">デザインテンプレートのデータ</param>
		/// <param name="paramID">パラメータID</param>
		/// <returns>生成したサムネイルのパス。生成に失敗した場合は Null。</returns>
		private string CreateThumbFromAppParam(
			string designZipfile,
			string saveBaseDir,
			string enterNameXml,
			DesignFormData designFormData,
			IO.MELMEBEXApp.ParameterID paramID)
		{
			var paramValue = designFormData.App.GetParameterValue(paramID.GetName());
			if (string.IsNullOrEmpty(paramValue))
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "パラメータの設定なし > {0}" , paramID.GetName());

				return null;
			}

			int longEdgeSize = 0;
			if (!int.TryParse(paramValue, out longEdgeSize))
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "パラメータの設定が不正 > {0}" , paramValue);

				return null;
			}

			if (longEdgeSize == 0)
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "パラメータの設定が0(ゼロ)");

				return null;
			}

			// 保存先のディレクトリ
			string saveDir = Path.Combine(saveBaseDir, paramID.GetExportDirName());
			Directory.CreateDirectory(saveDir);
			string saveFilePath = Path.Combine(saveDir, designFormData.DesignName);
			saveFilePath = Path.ChangeExtension(saveFilePath, ".png");

			// 作成したXML文字列を一時ファイルに保存してサムネイルを作成する
			string tempXmlDir = Setting.Common.SaveDirectoryPath;
			string tempXmlName = "temp.xml";

			if (!Directory.Exists(tempXmlDir))
			{
				Directory.CreateDirectory(tempXmlDir);
			}
			string tempXmlPath = Path.Combine(tempXmlDir, tempXmlName);

			var sw = new StreamWriter(tempXmlPath);
			sw.Write(enterNameXml);
			sw.Close();

			// サムネイル作成をする
			Directory.CreateDirectory(saveBaseDir);
			ThumbManager.CreateThumb(designZipfile, longEdgeSize, true, designFormData.App.ID, saveFilePath);

			// 一時ファイルの削除
			File.Delete(tempXmlPath);

			// 生成したサムネイルのパスを返却
			if (!File.Exists(saveFilePath))
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "サムネイルの作成に失敗 > {0}" , paramID.GetName());
			}

			return saveFilePath;
		}

		/// <summary>
		/// サムネイルを作成する。
		/// </summary>
		/// <param name="resizer">サムネイルリサイザ。</param>
		/// <param name="saveBaseDir">保存先のディレクトリ。</param>
		/// <param name="designFormData">デザインテンプレートのデータ。</param>
		/// <param name="paramIDSrc">サイズ入力する画像を取得位置。</param>
		/// <param name="paramIDDst">サイズ出力する画像を取得位置。</param>
		/// <returns>生成したサムネイルのパス。生成に失敗したり、対象がない場合はNull。</returns>
		private string CreateThumbFromThumb(
			PictureResizer resizer,
			string saveBaseDir,
			DesignFormData designFormData,
			IO.MELMEBEXApp.ParameterID ? paramIDSrc,
			IO.MELMEBEXApp.ParameterID paramIDDst)
		{
			// 元のサイズが無い場合と同サイズは行わない
			if (!paramIDSrc.HasValue || paramIDSrc == paramIDDst)
			{
				return null;
			}

			var paramValue = designFormData.App.GetParameterValue(paramIDDst.GetName());
			if (string.IsNullOrEmpty(paramValue))
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "パラメータの設定なし > {0}" , paramIDDst.GetName());

				return null;
			}

			int longEdgeSize = 0;
			if (!int.TryParse(paramValue, out longEdgeSize))
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "パラメータの設定が不正 > {0}" , paramValue);

				return null;
			}

			if (longEdgeSize == 0)
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "パラメータの設定が0(ゼロ)");

				return null;
			}

			string fileName = Path.ChangeExtension(designFormData.DesignName, ".png");

			// 保存先のディレクトリ
			string saveDir = Path.Combine(saveBaseDir, paramIDDst.GetExportDirName());
			Directory.CreateDirectory(saveDir);
			var saveFilePath = Path.Combine(saveDir, fileName);

			// サムネイルを作成する
			resizer.Duplicate(longEdgeSize, saveFilePath);

			// 生成したサムネイルのパスを返却
			if (!File.Exists(saveFilePath))
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "サムネイルの作成に失敗 > {0}" , paramIDDst.GetName());
			}

			return saveFilePath;
		}

		/// <summary>
		/// 登録用ファイルの出力
		/// </summary>
		/// <param name="exportFilePath">出力先ファイルパス</param>
		/// <param name="designPaths">デザインフォルダパスのコレクション</param>
		private void ExportProc(string exportFilePath, StringCollection designPaths)
		{
			// 作成中のダイアログの表示
			var progressDialog = new ProgressDialog();
			progressDialog.Caption = "登録用ファイルの出力";
			progressDialog.Message = "登録用ファイルを生成しています。";
			progressDialog.Show(null);

			try
			{
				// 一時フォルダの作成
				string tempFolderPath = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetRandomFileName()));
				JLogger.Logging(JLogger.LogLevel.Debug, "作業用一時フォルダの作成 > {0}" , tempFolderPath);

				Directory.CreateDirectory(tempFolderPath);

				// デザインテンプレート保存フォルダの作成(pvフォルダ)
				string designFolderPath = Path.Combine(tempFolderPath, "pv");
				JLogger.Logging(JLogger.LogLevel.Debug, "デザインフォルダの作成 > {0}" , designFolderPath);
				Directory.CreateDirectory(designFolderPath);

				// デザインテンプレートを一時フォルダにコピー及びデザインテンプレート圧縮ファイルの作成
				foreach (string designPath in designPaths)
				{
					// デザインテンプレートの圧縮ファイル作成
					string designZipfilePath = Path.Combine(designFolderPath, Path.GetFileName(designPath));
					designZipfilePath = Path.ChangeExtension(designZipfilePath, ".zip");
					var compressList = new StringCollection();
					foreach (string f in Directory.GetFiles(designPath))
					{
						compressList.Add(f);
					}

					foreach (string d in Directory.GetDirectories(designPath))
					{
						compressList.Add(d);
					}

					JLogger.Logging(JLogger.LogLevel.Debug, "デザインの圧縮ファイル作成 > {0}" , Path.GetFileName(designZipfilePath));
					ZipCompress.Compress(compressList, designZipfilePath, FileAttributes.Hidden);
				}

				// カタログ管理情報ファイルの作成用
				var CatalogInfoData = new CatalogInfoData();

				// サムネイル保存フォルダの作成(thumbフォルダ)
				string thumbFolderPath = Path.Combine(tempFolderPath, "thumb");
				foreach (string designPath in designPaths)
				{
					// デザインテンプレートの読み込み
					var designFormData = new DesignFormData();
					designFormData.AppSetting = Setting;
					designFormData.ProductInfo = ProductInfo;

					if (designFormData.Load(designPath, true))
					{
						// 名入れ項目XMLの取得
						string entername = ThumbManager.CreateEnterName(designFormData, ThumbManager.EnterNameSource.CompItem, Setting.Common.ShowNoFontAlertFlag);
						if (!string.IsNullOrEmpty(entername))
						{
							// デザインテンプレートの圧縮ファイルを作成し、サムネイルを作成
							using (var tempFile = new ThumbDataZipper(designPath, entername))
							{
								// パラメータIDの最大サイズ値を取得
								var paramID = designFormData.GetMaxThumbSize();

								// 最大サムネイル出力
								JLogger.Logging(JLogger.LogLevel.Debug, "サムネイル最大サイズ作成");
								using (var resizer = new PictureResizer(
									CreateThumbFromAppParam(tempFile.ZipFile, thumbFolderPath, entername, designFormData, paramID.GetValueOrDefault())))
								{
									// サムネイルサイズ１作成
									JLogger.Logging(JLogger.LogLevel.Debug, "サムネイルサイズ１作成");
									CreateThumbFromThumb(
										resizer, thumbFolderPath, designFormData, paramID, IO.MELMEBEXApp.ParameterID.Thumb);

									// サムネイルサイズ２作成
									JLogger.Logging(JLogger.LogLevel.Debug, "サムネイルサイズ２作成");
									CreateThumbFromThumb(
										resizer, thumbFolderPath, designFormData, paramID, IO.MELMEBEXApp.ParameterID.Thumb2);

									// サムネイルサイズ３作成
									JLogger.Logging(JLogger.LogLevel.Debug, "サムネイルサイズ３作成");
									CreateThumbFromThumb(
										resizer, thumbFolderPath, designFormData, paramID, IO.MELMEBEXApp.ParameterID.Thumb3);

									// サムネイルサイズ４作成
									JLogger.Logging(JLogger.LogLevel.Debug, "サムネイルサイズ４作成");
									CreateThumbFromThumb(
										resizer, thumbFolderPath, designFormData, paramID, IO.MELMEBEXApp.ParameterID.Thumb4);

									// サムネイルサイズ５作成
									JLogger.Logging(JLogger.LogLevel.Debug, "サムネイルサイズ５作成");
									CreateThumbFromThumb(
										resizer, thumbFolderPath, designFormData, paramID, IO.MELMEBEXApp.ParameterID.Thumb5);

									// サムネイルサイズ６作成
									JLogger.Logging(JLogger.LogLevel.Debug, "サムネイルサイズ６作成");
									CreateThumbFromThumb(
										resizer, thumbFolderPath, designFormData, paramID, IO.MELMEBEXApp.ParameterID.Thumb6);
								}
							}
						}

						// カタログ管理情報ファイルのカタログ情報取得
						CatalogInfoData.Catalogs.AddRange(designFormData.Catalog.Catalogs);
					}
				}

				// カタログ管理情報ファイル作成
				JLogger.Logging(JLogger.LogLevel.Debug, "カタログ管理情報ファイルの作成");
				CatalogInfoFile.Save(CatalogInfoData, tempFolderPath);

				// 指定先のパスをファイル名にして zipファイルを作る
				var compressItems = new StringCollection();
				foreach (string f in Directory.GetFiles(tempFolderPath))
				{
					compressItems.Add(f);
				}

				foreach (string d in Directory.GetDirectories(tempFolderPath))
				{
					compressItems.Add(d);
				}

				// 登録用ファイルの作成
				JLogger.Logging(JLogger.LogLevel.Debug, "登録用ファイルの作成");
				ZipCompress.Compress(compressItems, exportFilePath, FileAttributes.Hidden);

				// 出力先のフォルダを開く
				try
				{
					Process.Start(Path.GetDirectoryName(exportFilePath));
				}
				catch (System.ComponentModel.Win32Exception)
				{
					// フォルダを開けないシステムでは開かずに終える
				}
			}
			catch (Exception ex)
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "登録用ファイルの作成に失敗");
				JLogger.Logging(JLogger.LogLevel.Debug, ex.Message);

				progressDialog.Close();
				MessageBox.Show(
					$"登録用ファイルの作成に失敗しました。\r\n\"{ex.Message}\"",
					"登録用ファイルの出力",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}

			// 作成中のダイアログの表示の終了
			progressDialog.Close();
		}

		/// <summary>
		/// 登録用ファイルの出力クリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void ExportEvent(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			// デザインテンプレートが登録されているかを調べる
			if (!IsRegisterdDesignTemplate())
			{
				return;
			}

			// デザインが保存されていない場合、登録用ファイルの出力を取り消し
			if (!CheckSave(ActiveMdiChild as DesignForm, true))
			{
				return;
			}

			// 種別選択ダイアログを表示
			var selectAppForm = new SelectAppForm(Setting.Common.SaveDirectoryPath);
			if (selectAppForm.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// デザイン選択ダイアログを表示
			var exportMelmebexForm = new ExporToMELMEBEXForm();
			exportMelmebexForm.designList.RootNode = new TreeNode(selectAppForm.SelectedAppName);
			exportMelmebexForm.BaseDirectoryPath = Path.Combine(Setting.Common.SaveDirectoryPath, selectAppForm.SelectedAppName);
			exportMelmebexForm.Owner = this;
			if (exportMelmebexForm.ShowDialog() == DialogResult.OK)
			{
				// 出力先のファイル名取得
				var saveFileDialog = new SaveFileDialog();
				saveFileDialog.Title = "保存先のファイルを指定してください";
				saveFileDialog.Filter = "登録用ファイル (*.zip)|*.zip";

				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					JLogger.Logging(JLogger.LogLevel.Info, "保存先の指定 > {0}", saveFileDialog.FileName);

					// 各ファイルを所定の位置に配置し、作成
					this.ExportProc(saveFileDialog.FileName, exportMelmebexForm.SelectedDesigns);
				}
				else
				{
					JLogger.Logging(JLogger.LogLevel.Info, "保存先の指定をキャンセル");
				}
			}
		}

		/// <summary>
		/// 閉じるクリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void CloseMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			var form = ActiveMdiChild as DesignForm;
			if (form != null)
			{
				form.Close();
			}
		}

		/// <summary>
		/// 終了クリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void ExitMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			Close();
		}

		#endregion

		#region ツールメニュー

		/// <summary>
		/// ツールメニューを更新。
		/// </summary>
		private void CheckToolMenuEnabled()
		{
			var designForm = ActiveMdiChild as DesignForm;
			ThumbExportMenu.Enabled = (designForm != null);
		}

		/// <summary>
		/// ドロップダウンのイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void ToolTopMenu_DropDownOpening(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			CheckToolMenuEnabled();
		}

		/// <summary>
		/// アプリケーションの設定を開いている編集フォームに反映。
		/// </summary>
		private void UpdateApplicationSetting()
		{
			foreach (var childForm in MdiChildren)
			{
				((DesignForm)childForm).DesignFormData.AppSetting = this.Setting;
			}
		}

		/// <summary>
		/// このアプリケーションのアセンブリが持つ設定を更新する。
		/// </summary>
		private void UpdateAssemblySetting()
		{
			var fi = Assembly.GetEntryAssembly().EntryPoint.ReflectedType.GetField("Setting");
			if (fi != null)
			{
				fi.SetValue(null, Setting);
			}
		}

		/// <summary>
		/// オプションクリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void OptionMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			var form = new SettingForm();
			form.EditData = Setting.DeepClone(Setting);
			form.Owner = this;
			if (form.ShowDialog() == DialogResult.OK)
			{
				// ダイアログ上で編集したデータを書き戻す
				Setting = Setting.DeepClone(form.EditData);

				// 変更したアプリケーション設定をアセンブリが持つ設定に反映する
				UpdateAssemblySetting();

				// アプリケーション設定を保存
				try
				{
					Setting.Save();
				}
				catch (Exception ex)
				{
					JLogger.Logging(JLogger.LogLevel.Debug, "アプリケーション設定ファイルの書き込みに失敗");
					JLogger.Logging(JLogger.LogLevel.Debug, "{0}", ex.InnerException);

					MessageBox.Show(
						$"アプリケーション設定ファイルの書き込みに失敗しました。\r\n\"{ex.Message}\"",
						GetApplicationTitle(),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}

				// 開いている編集フォームに反映する
				UpdateApplicationSetting();
			}
		}

		/// <summary>
		/// サムネイル出力クリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void ThumbExportMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			// デザインが保存されていない場合、サムネイル出力は取り消し
			var designForm = ActiveMdiChild as DesignForm;
			if (!CheckSave(designForm, true))
			{
				return;
			}

			// サムネイルサイズの選択
			var createThumbForm = new CreateThumbForm();
			createThumbForm.Owner = this;
			if (createThumbForm.ShowDialog() == DialogResult.OK)
			{
				// サムネイルの出力先フォルダを取得
				var folderBrowserDialog = new FolderBrowserDialog();
				folderBrowserDialog.Description = "サムネイルを出力するフォルダを選択してください。";
				folderBrowserDialog.SelectedPath = lastThumbExportDirPath;
				if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
				{
					JLogger.Logging(JLogger.LogLevel.Info, "保存先の指定 > {0}", folderBrowserDialog.SelectedPath);

					// 指定されたフォルダを覚えておく
					lastThumbExportDirPath = folderBrowserDialog.SelectedPath;

					// 出力するサムネイルのファイル名
					string thumbName = $"{designForm.DesignFormData.DesignName}.png";

					// 上書きの確認
					string savePath = Path.Combine(folderBrowserDialog.SelectedPath, thumbName);
					if (File.Exists(savePath))
					{
						var dr = MessageBox.Show(
							$"同名のファイル\"{thumbName}\"が既にあります。\r\n上書きしますか？",
							"ファイルの上書きの確認",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question);

						if (dr == DialogResult.No)
						{
							JLogger.Logging(JLogger.LogLevel.Info, "サムネイルの上書きキャンセル");
							return;
						}

						JLogger.Logging(JLogger.LogLevel.Info, "サムネイルの上書き");
					}

					// 名入れ項目XMLの取得
					string entername = ThumbManager.CreateEnterName(designForm.DesignFormData, ThumbManager.EnterNameSource.CompItem, Setting.Common.ShowNoFontAlertFlag);
					if (string.IsNullOrEmpty(entername))
					{
						JLogger.Logging(JLogger.LogLevel.Debug, "名入れ項目XMLの作成に失敗");

						MessageBox.Show(
							$"サムネイルの作成に失敗しました。\r\n\"名入れ項目XMLの作成に失敗しました。\"",
							"サムネイル出力",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);

						return;
					}

					// 作成中のダイアログの表示
					var progressDialog = new ProgressDialog();
					progressDialog.Caption = "サムネイル出力";
					progressDialog.Message = "サムネイルを作成しています。";
					progressDialog.Show(null);

					// 名前入れ文言一時ファイルの作成
					string tempXmlDir = Setting.Common.SaveDirectoryPath;
					string tempXmlName = "temp.xml";
					if (!Directory.Exists(tempXmlDir))
					{
						Directory.CreateDirectory(tempXmlDir);
					}
					string tempXmlPath = Path.Combine(tempXmlDir, tempXmlName);
					var sw = new StreamWriter(tempXmlPath);
					sw.Write(entername);
					sw.Close();

					try
					{
						// サムネイルを作成する
						using (var tempFile = new ThumbDataZipper(designForm.DesignFormData.DesignTemplateDirPath, entername))
						{
							ThumbManager.CreateThumb(tempFile.ZipFile, createThumbForm.LongEdgeSize, true, designForm.DesignFormData.App.ID, savePath);
						}

						// サムネイルファイルが作成できなかった場合
						if (!File.Exists(savePath))
						{
							JLogger.Logging(JLogger.LogLevel.Debug, "サムネイルの作成に失敗");

							MessageBox.Show(
								$"サムネイルの作成に失敗しました。\r\n指定されたフォントがインストールされていない可能性があります。",
								"サムネイル出力",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						}
						else
						{
							// 出力フォルダを開く
							try
							{
								Process.Start(folderBrowserDialog.SelectedPath);
							}
							catch (System.ComponentModel.Win32Exception)
							{
								// フォルダを開けないシステムでは開かずに終える
							}
						}
					}
					catch (Exception ex)
					{
						JLogger.Logging(JLogger.LogLevel.Debug, "サムネイルの作成に失敗\n" + ex.Message);

						MessageBox.Show(
							$"サムネイルの作成に失敗しました。\r\n{ex.Message}",
							"サムネイル出力",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
					finally
					{
						File.Delete(tempXmlPath);

						// 作成中のダイアログの表示の終了
						progressDialog.Close();
					}
				}
				else
				{
					JLogger.Logging(JLogger.LogLevel.Info, "保存先の指定をキャンセル");
				}
			}
		}

		/// <summary>
		/// サムネイル出力情報管理クリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void ThumbExportMangeMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			var form = new ThumbExportManageForm();

			// 登録されているデザインテンプレートが存在するかを調べて、ダイアログを開く
			if(form.CanShowDialog)
			{
				form.Owner = this;
				form.ShowDialog();
			}
		}

		#endregion

		#region ヘルプメニュー

		/// <summary>
		/// ドロップダウンのイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void HelpTopMenu_DropDownOpening(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());
		}

		/// <summary>
		/// ヘルプクリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void HelpMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			try
			{
				Process.Start(ProductInfo.HelpFilePath);
			}
			catch (Exception ex)
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "ヘルプファイルの表示に失敗 > {0}" , ProductInfo.HelpFilePath);
				JLogger.Logging(JLogger.LogLevel.Debug, ex.Message);

				MessageBox.Show(
					$"ヘルプファイルの表示に失敗しました。\r\n\"{ex.Message}\"",
					"ヘルプ",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// バージョン情報クリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void VersionInfoMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			var form = new VersionInfoForm();
			form.VersionBinding.DataSource = this.ProductInfo;
			form.Owner = this;
			form.ShowDialog();
		}

		#endregion

		#region ビューメニュー

		/// <summary>
		/// ビューメニューを更新。
		/// </summary>
		private void CheckViewMenuEnabled()
		{
			var designForm = ActiveMdiChild as DesignForm;
			PreviewMenu.Enabled = (designForm != null);

			RulerMenu.Checked = RulerTool.Checked;
			RulerMenu.Enabled = false;
			if (designForm != null && designForm.IsDisplayDesignEditPage)
			{
				RulerMenu.Enabled = true;
			}

			GridMenu.Checked = GridTool.Checked;
			GridMenu.Enabled = false;
			if (designForm != null && designForm.IsDisplayDesignEditPage)
			{
				GridMenu.Enabled = true;
			}
		}

		/// <summary>
		/// ドロップダウンのイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void ViewTopMenu_DropDownOpening(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			CheckViewMenuEnabled();
		}

		/// <summary>
		/// ルーラークリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void RulerMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			SwitchEnabledRuler();
		}

		/// <summary>
		/// グリッドクリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void GridMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			SwitchEnabledGrid();
		}

		/// <summary>
		/// プレビュークリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void PreviewMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			// デザインが保存されていない場合、プレビューは取り消し
			var designForm = ActiveMdiChild as DesignForm;
			if (!CheckSave(designForm, true))
			{
				return;
			}

			// 名入れ項目XMLの取得
			string entername = ThumbManager.CreateEnterName(designForm.DesignFormData, ThumbManager.EnterNameSource.CompItem, Setting.Common.ShowNoFontAlertFlag);
			if (string.IsNullOrEmpty(entername))
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "名入れ項目XMLの作成に失敗");

				MessageBox.Show(
					$"プレビュー画像の作成に失敗しました。\r\n\"名入れ項目XMLの作成に失敗しました。\"",
					"プレビュー",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);

				return;
			}

			// 名前入れ文言一時ファイルの作成
			string tempXmlDir = Setting.Common.SaveDirectoryPath;
			string tempXmlName = "temp.xml";
			if (!Directory.Exists(tempXmlDir))
			{
				Directory.CreateDirectory(tempXmlDir);
			}
			string tempXmlPath = Path.Combine(tempXmlDir, tempXmlName);
			var sw = new StreamWriter(tempXmlPath);
			sw.Write(entername);
			sw.Close();

			// プレビュー画像のファイル名を決める
			string thumbPath = string.Empty;
			do
			{
				string thumbName = $"{Path.GetFileNameWithoutExtension(Path.GetRandomFileName())}.png";
				thumbPath = Path.Combine(Path.GetTempPath(), thumbName);
			}while(File.Exists(thumbPath));

			// 作成中のダイアログの表示
			var progressDialog = new ProgressDialog();
			progressDialog.Caption = "プレビュー";
			progressDialog.Message = "プレビュー画像を作成しています。";
			progressDialog.Show(null);
			try
			{
				using (var tempFile = new ThumbDataZipper(designForm.DesignFormData.DesignTemplateDirPath, entername))
				{
					ThumbManager.CreateThumb(tempFile.ZipFile, (int)ThumbManager.MaxLongEdgeSize, false, designForm.DesignFormData.App.ID, thumbPath);
				}

				// 作成中のダイアログの表示の終了
				progressDialog.Close();

				// プレビュー情報 XML ファイルの削除
				File.Delete(tempXmlPath);

				// プレビュー画像のファイルが存在しない場合
				if (!File.Exists(thumbPath))
				{
					JLogger.Logging(JLogger.LogLevel.Debug, "プレビュー画像の作成に失敗");

					MessageBox.Show(
						$"プレビュー画像の作成に失敗しました。\r\n指定されたフォントがインストールされていない可能性があります。",
						"プレビュー",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);

					return;
				}

				var previewForm = new PreviewForm();
				previewForm.ImageFilePath = thumbPath;
				previewForm.FormClosed += PreviewForm_FormClosed;
				previewForms.Add(previewForm);
				previewForm.Show();
			}
			catch (Exception ex)
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "プレビュー画像の作成に失敗");

				MessageBox.Show(
					$"プレビュー画像の作成に失敗しました。\r\n{ex.Message}",
					"プレビュー",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}

			// 作成中のダイアログの表示の終了
			progressDialog.Close();
		}

		/// <summary>
		/// プレビューフォームが閉じられた際の処理
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void PreviewForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// プレビューウィンドウのリストから削除
			previewForms.Remove((PreviewForm)sender);
		}

		#endregion

		#region ウィンドウメニュー

		/// <summary>
		/// ウィンドウメニューを更新。
		/// </summary>
		private void WindowTopMenu_DropDownOpening(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			// 開いているデザインテンプレートが存在するかにより、Enabledを制御
			TileWindowMenu.Enabled = (this.MdiChildren.Length > 0);
			CascadeWindowMenu.Enabled = (this.MdiChildren.Length > 0);
		}

		/// <summary>
		/// ウィンドウメニューに情報を追加
		/// </summary>
		/// <param name="form">追加対象のフォーム</param>
		private void AddWindowMenu(DesignForm form)
		{
			// 初回のみ、区切り線を表示
			if (windowMenus.Count == 0)
			{
				windowMenus.Add(new ToolStripSeparator());
				WindowTopMenu.DropDownItems.Add(windowMenus[0]);
			}

			// ウィンドウメニューに追加
			WindowMenu windowMenu = new WindowMenu();
			windowMenu.TargetForm = form;
			windowMenu.Click += WindowMenu_Click;
			windowMenus.Add(windowMenu);

			WindowTopMenu.DropDownItems.Add(windowMenu);
		}

		/// <summary>
		/// ウィンドウメニュー押下時のイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void WindowMenu_Click(object sender ,EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			WindowMenu windowMenu = sender as WindowMenu;
			if (windowMenu != null)
			{
				windowMenu.TargetForm.Activate();
			}
		}

		/// <summary>
		/// ウィンドウメニューから情報を削除
		/// </summary>
		/// <param name="form">削除対象のフォーム</param>
		private void RemoveWindowMenu(DesignForm form)
		{
			foreach (ToolStripItem item in windowMenus)
			{
				WindowMenu target = item as WindowMenu;

				// 削除対象のフォームが見つかった場合
				if (target != null && target.TargetForm.Equals(form))
				{
					target.Click -= WindowMenu_Click;
					windowMenus.Remove(item);
					WindowTopMenu.DropDownItems.Remove(item);
					break;
				}
			}

			// 開いているデザインテンプレートが存在しない場合、
			// 初回に表示した区切り線を削除
			if (windowMenus.Count == 1)
			{
				WindowTopMenu.DropDownItems.Remove(windowMenus[0]);
				windowMenus.Clear();
			}
		}

		/// <summary>
		/// すべてのウィンドウを並べて表示クリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void TileWindowMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			LayoutMdi(MdiLayout.TileVertical);
		}

		/// <summary>
		/// すべてのウィンドウを重ねて表示クリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void CascadeWindowMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			LayoutMdi(MdiLayout.Cascade);
		}

		#endregion

		#region 編集メニュー

		/// <summary>
		/// 編集メニューを更新
		/// </summary>
		private void CheckEditMenuEnabled()
		{
			var designForm = ActiveMdiChild as DesignForm;

			if (designForm == null) {
				UndoMenu.Enabled = false;
				RedoMenu.Enabled = false;
				DeleteMenu.Enabled = false;
				SelectAllMenu.Enabled = false;

			}else{
				UndoMenu.Enabled = designForm.DesignFormData.UndoRedoManager.CanUndo;
				RedoMenu.Enabled = designForm.DesignFormData.UndoRedoManager.CanRedo;
				DeleteMenu.Enabled = designForm.CanExecuteDeleteCommand();
				SelectAllMenu.Enabled = designForm.CanExecuteSelectAllCommand();
			}
		}

		/// <summary>
		/// ドロップダウンのイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void EditTopMenu_DropDownOpening(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			CheckEditMenuEnabled();
		}

		/// <summary>
		/// 削除クリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void DeleteMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			var designForm = ActiveMdiChild as DesignForm;
			if (designForm != null)
			{
				designForm.ExecuteDeleteCommand();
				CheckEditMenuEnabled();
			}
		}

		/// <summary>
		/// すべて選択クリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void SelectAllMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			var designForm = ActiveMdiChild as DesignForm;
			if (designForm != null)
			{
				designForm.ExecuteSelectAllCommand();
				CheckEditMenuEnabled();
			}
		}

		/// <summary>
		/// 元に戻すクリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void UndoMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			var designForm = ActiveMdiChild as DesignForm;
			if (designForm != null)
			{
				designForm.DesignFormData.UndoRedoManager.Undo();
				CheckEditMenuEnabled();
			}
		}

		/// <summary>
		/// やり直しクリックイベント処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void RedoMenu_Click(object sender, EventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, sender.ToString());

			var designForm = ActiveMdiChild as DesignForm;
			if (designForm != null)
			{
				designForm.DesignFormData.UndoRedoManager.Redo();
				CheckEditMenuEnabled();
			}
		}

		#endregion

		#endregion

		#endregion

		/// <summary>
		/// メインフォームがクローズする際の処理
		/// </summary>
		/// <param name="e">クローズイベントの引数</param>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// 後ろから前の順に削除
			for(int i = previewForms.Count - 1; i >= 0; i--)
			{
				// プレビューウィンドウのクローズ
				previewForms[i].Close();
			}

			// 呼び元の処理を実行
			base.OnFormClosing(e);
		}

		/// <summary>
		/// ドラッグ＆ドロップイベントに対する処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void MainForm_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}

		}

		/// <summary>
		/// デザインフォルダドロップ時イベントに対する処理。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントの効果。</param>
		private void MainForm_DragDrop(object sender, DragEventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, string.Empty);

			foreach (string path in (string[])e.Data.GetData(DataFormats.FileDrop, false))
			{
				//Directoryのドロップ以外の場合はスルー
				if(!Directory.Exists(path))
				{
					continue;
				}

				//デザインフォルダ(Design.xmlの存在するフォルダ)のドロップ以外の場合はスルー
				if(!File.Exists(Path.Combine(path, "Design.xml")))
				{
					continue;
				}

				//デザインをOpenする処理
				JLogger.Logging(JLogger.LogLevel.Debug, "ドラッグ＆ドロップによるデザインのオープン > {0}" , path);
				OpenDesign(path);
			}
		}

		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.MainMenu = new System.Windows.Forms.MenuStrip();
			this.FileTopMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.NewMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.CopyOpenMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.CloseMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.SaveMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveAsMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.ExportMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ExitMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.EditTopMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.UndoMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.RedoMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.DeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.SelectAllMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ViewTopMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.PreviewMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.RulerMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.GridMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolTopMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ThumbExportMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ThumbExportMangeMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.OptionMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.WindowTopMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.TileWindowMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.CascadeWindowMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpTopMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.VersionInfoMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.MainTool = new System.Windows.Forms.ToolStrip();
			this.NewTool = new System.Windows.Forms.ToolStripButton();
			this.OpenTool = new System.Windows.Forms.ToolStripButton();
			this.SaveTool = new System.Windows.Forms.ToolStripButton();
			this.RulerTool = new System.Windows.Forms.ToolStripButton();
			this.GridTool = new System.Windows.Forms.ToolStripButton();
			this.MainMenu.SuspendLayout();
			this.MainTool.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainMenu
			// 
			this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FileTopMenu,
			this.EditTopMenu,
			this.ViewTopMenu,
			this.ToolTopMenu,
			this.WindowTopMenu,
			this.HelpTopMenu});
			this.MainMenu.Location = new System.Drawing.Point(0, 0);
			this.MainMenu.Name = "MainMenu";
			this.MainMenu.Size = new System.Drawing.Size(784, 26);
			this.MainMenu.TabIndex = 0;
			this.MainMenu.Text = "menuStrip1";
			// 
			// FileTopMenu
			// 
			this.FileTopMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.FileTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.NewMenu,
			this.OpenMenu,
			this.CopyOpenMenu,
			this.CloseMenu,
			this.toolStripSeparator2,
			this.SaveMenu,
			this.SaveAsMenu,
			this.toolStripSeparator3,
			this.ExportMenu,
			this.toolStripSeparator1,
			this.ExitMenu});
			this.FileTopMenu.Name = "FileTopMenu";
			this.FileTopMenu.Size = new System.Drawing.Size(85, 22);
			this.FileTopMenu.Text = "ファイル(&F)";
			this.FileTopMenu.DropDownOpening += new System.EventHandler(this.FileTopMenu_DropDownOpening);
			// 
			// NewMenu
			// 
			this.NewMenu.Name = "NewMenu";
			this.NewMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.NewMenu.Size = new System.Drawing.Size(250, 22);
			this.NewMenu.Text = "新規作成(&N)";
			this.NewMenu.Click += new System.EventHandler(this.NewEvent);
			// 
			// OpenMenu
			// 
			this.OpenMenu.Name = "OpenMenu";
			this.OpenMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.OpenMenu.Size = new System.Drawing.Size(250, 22);
			this.OpenMenu.Text = "開く(&O)";
			this.OpenMenu.Click += new System.EventHandler(this.OpenEvent);
			// 
			// CopyOpenMenu
			// 
			this.CopyOpenMenu.Name = "CopyOpenMenu";
			this.CopyOpenMenu.Size = new System.Drawing.Size(250, 22);
			this.CopyOpenMenu.Text = "コピーとして開く(&R)";
			this.CopyOpenMenu.Click += new System.EventHandler(this.CloneOpenEvent);
			// 
			// CloseMenu
			// 
			this.CloseMenu.Name = "CloseMenu";
			this.CloseMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4)));
			this.CloseMenu.Size = new System.Drawing.Size(250, 22);
			this.CloseMenu.Text = "閉じる(&C)";
			this.CloseMenu.Click += new System.EventHandler(this.CloseMenu_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(247, 6);
			// 
			// SaveMenu
			// 
			this.SaveMenu.Name = "SaveMenu";
			this.SaveMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.SaveMenu.Size = new System.Drawing.Size(250, 22);
			this.SaveMenu.Text = "上書き保存(&S)";
			this.SaveMenu.Click += new System.EventHandler(this.SaveEvent);
			// 
			// SaveAsMenu
			// 
			this.SaveAsMenu.Name = "SaveAsMenu";
			this.SaveAsMenu.Size = new System.Drawing.Size(250, 22);
			this.SaveAsMenu.Text = "保存フォルダを指定して保存(&A)";
			this.SaveAsMenu.Click += new System.EventHandler(this.SaveAsEvent);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(247, 6);
			// 
			// ExportMenu
			// 
			this.ExportMenu.Name = "ExportMenu";
			this.ExportMenu.Size = new System.Drawing.Size(250, 22);
			this.ExportMenu.Text = "登録用ファイルの出力(&E)";
			this.ExportMenu.Click += new System.EventHandler(this.ExportEvent);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(247, 6);
			// 
			// ExitMenu
			// 
			this.ExitMenu.Name = "ExitMenu";
			this.ExitMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
			this.ExitMenu.ShowShortcutKeys = false;
			this.ExitMenu.Size = new System.Drawing.Size(250, 22);
			this.ExitMenu.Text = "終了(&X)";
			this.ExitMenu.Click += new System.EventHandler(this.ExitMenu_Click);
			// 
			// EditTopMenu
			// 
			this.EditTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.UndoMenu,
			this.RedoMenu,
			this.toolStripSeparator4,
			this.DeleteMenu,
			this.toolStripSeparator5,
			this.SelectAllMenu});
			this.EditTopMenu.Name = "EditTopMenu";
			this.EditTopMenu.Size = new System.Drawing.Size(61, 22);
			this.EditTopMenu.Text = "編集(&E)";
			this.EditTopMenu.DropDownOpening += new System.EventHandler(this.EditTopMenu_DropDownOpening);
			// 
			// UndoMenu
			// 
			this.UndoMenu.Name = "UndoMenu";
			this.UndoMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.UndoMenu.Size = new System.Drawing.Size(201, 22);
			this.UndoMenu.Text = "元に戻す(&U)";
			this.UndoMenu.Click += new System.EventHandler(this.UndoMenu_Click);
			// 
			// RedoMenu
			// 
			this.RedoMenu.Name = "RedoMenu";
			this.RedoMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
			this.RedoMenu.Size = new System.Drawing.Size(201, 22);
			this.RedoMenu.Text = "やり直し(&R)";
			this.RedoMenu.Click += new System.EventHandler(this.RedoMenu_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(198, 6);
			// 
			// DeleteMenu
			// 
			this.DeleteMenu.Name = "DeleteMenu";
			this.DeleteMenu.ShortcutKeyDisplayString = "Del";
			this.DeleteMenu.Size = new System.Drawing.Size(201, 22);
			this.DeleteMenu.Text = "削除(&D)";
			this.DeleteMenu.Click += new System.EventHandler(this.DeleteMenu_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(198, 6);
			// 
			// SelectAllMenu
			// 
			this.SelectAllMenu.Name = "SelectAllMenu";
			this.SelectAllMenu.ShortcutKeyDisplayString = "Ctrl+A";
			this.SelectAllMenu.Size = new System.Drawing.Size(201, 22);
			this.SelectAllMenu.Text = "すべて選択(&A)";
			this.SelectAllMenu.Click += new System.EventHandler(this.SelectAllMenu_Click);
			// 
			// ViewTopMenu
			// 
			this.ViewTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.PreviewMenu,
			this.toolStripSeparator9,
			this.RulerMenu,
			this.GridMenu});
			this.ViewTopMenu.Name = "ViewTopMenu";
			this.ViewTopMenu.Size = new System.Drawing.Size(62, 22);
			this.ViewTopMenu.Text = "表示(&V)";
			this.ViewTopMenu.DropDownOpening += new System.EventHandler(this.ViewTopMenu_DropDownOpening);
			// 
			// PreviewMenu
			// 
			this.PreviewMenu.Name = "PreviewMenu";
			this.PreviewMenu.Size = new System.Drawing.Size(154, 22);
			this.PreviewMenu.Text = "プレビュー(&V)";
			this.PreviewMenu.Click += new System.EventHandler(this.PreviewMenu_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(151, 6);
			// 
			// RulerMenu
			// 
			this.RulerMenu.Name = "RulerMenu";
			this.RulerMenu.Size = new System.Drawing.Size(154, 22);
			this.RulerMenu.Text = "ルーラー";
			this.RulerMenu.Click += new System.EventHandler(this.RulerMenu_Click);
			// 
			// GridMenu
			// 
			this.GridMenu.Name = "GridMenu";
			this.GridMenu.Size = new System.Drawing.Size(154, 22);
			this.GridMenu.Text = "グリッド";
			this.GridMenu.Click += new System.EventHandler(this.GridMenu_Click);
			// 
			// ToolTopMenu
			// 
			this.ToolTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ThumbExportMenu,
			this.ThumbExportMangeMenu,
			this.OptionMenu});
			this.ToolTopMenu.Name = "ToolTopMenu";
			this.ToolTopMenu.Size = new System.Drawing.Size(74, 22);
			this.ToolTopMenu.Text = "ツール(&T)";
			this.ToolTopMenu.DropDownOpening += new System.EventHandler(this.ToolTopMenu_DropDownOpening);
			// 
			// ThumbExportMenu
			// 
			this.ThumbExportMenu.Name = "ThumbExportMenu";
			this.ThumbExportMenu.Size = new System.Drawing.Size(225, 22);
			this.ThumbExportMenu.Text = "サムネイル出力(&F)";
			this.ThumbExportMenu.Click += new System.EventHandler(this.ThumbExportMenu_Click);
			// 
			// ThumbExportMangeMenu
			// 
			this.ThumbExportMangeMenu.Name = "ThumbExportMangeMenu";
			this.ThumbExportMangeMenu.Size = new System.Drawing.Size(225, 22);
			this.ThumbExportMangeMenu.Text = "サムネイル出力情報管理(&L)";
			this.ThumbExportMangeMenu.Click += new System.EventHandler(this.ThumbExportMangeMenu_Click);
			// 
			// OptionMenu
			// 
			this.OptionMenu.Name = "OptionMenu";
			this.OptionMenu.Size = new System.Drawing.Size(225, 22);
			this.OptionMenu.Text = "オプション(&O)";
			this.OptionMenu.Click += new System.EventHandler(this.OptionMenu_Click);
			// 
			// WindowTopMenu
			// 
			this.WindowTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.TileWindowMenu,
			this.CascadeWindowMenu});
			this.WindowTopMenu.Name = "WindowTopMenu";
			this.WindowTopMenu.Size = new System.Drawing.Size(102, 22);
			this.WindowTopMenu.Text = "ウィンドウ(&W)";
			this.WindowTopMenu.DropDownOpening += new System.EventHandler(this.WindowTopMenu_DropDownOpening);
			// 
			// TileWindowMenu
			// 
			this.TileWindowMenu.Name = "TileWindowMenu";
			this.TileWindowMenu.Size = new System.Drawing.Size(154, 22);
			this.TileWindowMenu.Text = "並べて表示(&T)";
			this.TileWindowMenu.Click += new System.EventHandler(this.TileWindowMenu_Click);
			// 
			// CascadeWindowMenu
			// 
			this.CascadeWindowMenu.Name = "CascadeWindowMenu";
			this.CascadeWindowMenu.Size = new System.Drawing.Size(154, 22);
			this.CascadeWindowMenu.Text = "重ねて表示(&C)";
			this.CascadeWindowMenu.Click += new System.EventHandler(this.CascadeWindowMenu_Click);
			// 
			// HelpTopMenu
			// 
			this.HelpTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.HelpMenu,
			this.toolStripSeparator6,
			this.VersionInfoMenu});
			this.HelpTopMenu.Name = "HelpTopMenu";
			this.HelpTopMenu.Size = new System.Drawing.Size(75, 22);
			this.HelpTopMenu.Text = "ヘルプ(&H)";
			this.HelpTopMenu.DropDownOpening += new System.EventHandler(this.HelpTopMenu_DropDownOpening);
			// 
			// HelpMenu
			// 
			this.HelpMenu.Name = "HelpMenu";
			this.HelpMenu.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.HelpMenu.Size = new System.Drawing.Size(178, 22);
			this.HelpMenu.Text = "ヘルプ(&H)";
			this.HelpMenu.Click += new System.EventHandler(this.HelpMenu_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(175, 6);
			// 
			// VersionInfoMenu
			// 
			this.VersionInfoMenu.Name = "VersionInfoMenu";
			this.VersionInfoMenu.Size = new System.Drawing.Size(178, 22);
			this.VersionInfoMenu.Text = "バージョン情報(&A)";
			this.VersionInfoMenu.Click += new System.EventHandler(this.VersionInfoMenu_Click);
			// 
			// MainTool
			// 
			this.MainTool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.MainTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.NewTool,
			this.OpenTool,
			this.SaveTool,
			this.RulerTool,
			this.GridTool});
			this.MainTool.Location = new System.Drawing.Point(0, 26);
			this.MainTool.Name = "MainTool";
			this.MainTool.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.MainTool.Size = new System.Drawing.Size(784, 25);
			this.MainTool.TabIndex = 1;
			this.MainTool.Text = "toolStrip1";
			// 
			// NewTool
			// 
			this.NewTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.NewTool.Image = global::SELSATO.MELMEBEX.ZALRITIX.Properties.Resources.NewDocumentHS;
			this.NewTool.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.NewTool.Name = "NewTool";
			this.NewTool.Size = new System.Drawing.Size(23, 22);
			this.NewTool.Text = "新規作成";
			this.NewTool.Click += new System.EventHandler(this.NewEvent);
			// 
			// OpenTool
			// 
			this.OpenTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.OpenTool.Image = global::SELSATO.MELMEBEX.ZALRITIX.Properties.Resources.openHS;
			this.OpenTool.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.OpenTool.Name = "OpenTool";
			this.OpenTool.Size = new System.Drawing.Size(23, 22);
			this.OpenTool.Text = "開く";
			this.OpenTool.Click += new System.EventHandler(this.OpenEvent);
			// 
			// SaveTool
			// 
			this.SaveTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.SaveTool.Image = global::SELSATO.MELMEBEX.ZALRITIX.Properties.Resources.saveHS;
			this.SaveTool.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.SaveTool.Name = "SaveTool";
			this.SaveTool.Size = new System.Drawing.Size(23, 22);
			this.SaveTool.Text = "上書き保存";
			this.SaveTool.Click += new System.EventHandler(this.SaveEvent);
			// 
			// RulerTool
			// 
			this.RulerTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.RulerTool.Image = global::SELSATO.MELMEBEX.ZALRITIX.Properties.Resources.RulerHS;
			this.RulerTool.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.RulerTool.Name = "RulerTool";
			this.RulerTool.Size = new System.Drawing.Size(23, 22);
			this.RulerTool.Text = "ルーラー";
			this.RulerTool.Click += new System.EventHandler(this.RulerTool_Click);
			// 
			// GridTool
			// 
			this.GridTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.GridTool.Image = global::SELSATO.MELMEBEX.ZALRITIX.Properties.Resources.ShowGridlines2HS;
			this.GridTool.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.GridTool.Name = "GridTool";
			this.GridTool.Size = new System.Drawing.Size(23, 22);
			this.GridTool.Text = "グリッド";
			this.GridTool.Click += new System.EventHandler(this.GridTool_Click);
			// 
			// MainForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 562);
			this.Controls.Add(this.MainTool);
			this.Controls.Add(this.MainMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.MainMenu;
			this.Name = "MainForm";
			this.Text = "デザイン情報管理ツール";
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
			this.MainMenu.ResumeLayout(false);
			this.MainMenu.PerformLayout();
			this.MainTool.ResumeLayout(false);
			this.MainTool.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip MainMenu;
		private System.Windows.Forms.ToolStripMenuItem FileTopMenu;
		private System.Windows.Forms.ToolStripMenuItem OpenMenu;
		private System.Windows.Forms.ToolStripMenuItem CloseMenu;
		private System.Windows.Forms.ToolStripMenuItem SaveMenu;
		private System.Windows.Forms.ToolStripMenuItem NewMenu;
		private System.Windows.Forms.ToolStripMenuItem SaveAsMenu;
		private System.Windows.Forms.ToolStripMenuItem ExitMenu;
		private System.Windows.Forms.ToolStripMenuItem EditTopMenu;
		private System.Windows.Forms.ToolStripMenuItem ViewTopMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem UndoMenu;
		private System.Windows.Forms.ToolStripMenuItem RedoMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem DeleteMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem SelectAllMenu;
		private System.Windows.Forms.ToolStripMenuItem PreviewMenu;
		private System.Windows.Forms.ToolStripMenuItem RulerMenu;
		private System.Windows.Forms.ToolStripMenuItem GridMenu;
		private System.Windows.Forms.ToolStripMenuItem ToolTopMenu;
		private System.Windows.Forms.ToolStripMenuItem ThumbExportMenu;
		private System.Windows.Forms.ToolStripMenuItem OptionMenu;
		private System.Windows.Forms.ToolStripMenuItem HelpTopMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem HelpMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem VersionInfoMenu;
		private System.Windows.Forms.ToolStrip MainTool;
		private System.Windows.Forms.ToolStripButton NewTool;
		private System.Windows.Forms.ToolStripButton OpenTool;
		private System.Windows.Forms.ToolStripButton SaveTool;
		private System.Windows.Forms.ToolStripButton RulerTool;
		private System.Windows.Forms.ToolStripButton GridTool;
		private System.Windows.Forms.ToolStripMenuItem CopyOpenMenu;
		private System.Windows.Forms.ToolStripMenuItem ExportMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem ThumbExportMangeMenu;
		private System.Windows.Forms.ToolStripMenuItem WindowTopMenu;
		private System.Windows.Forms.ToolStripMenuItem TileWindowMenu;
		private System.Windows.Forms.ToolStripMenuItem CascadeWindowMenu;
	}
}
