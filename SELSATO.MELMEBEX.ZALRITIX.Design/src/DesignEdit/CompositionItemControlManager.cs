/*
 * Connects a design form's composition items to a drawing-object manager and makes them editable
 * on a canvas. Setting DesignFormData loads the form's item collection and adds each item's
 * drawing object to the base manager. The base handles drag, resize and z-order, and the overrides
 * here apply the same changes to the item collection. Move, resize, add and delete are recorded on
 * the form's undo manager as paired do and undo actions. For move and resize, the preview handlers
 * store the start state, which is paired with the end state when the operation finishes. Drawing
 * renders each item, then selection anchors, group frames and a size tooltip on top.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SELSATO.Collections;
using SELSATO.Drawing;
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.Log;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
	public class CompositionItemControlManager : DrawingObjectManager
	{
		#region private member

		/// <summary>
		/// Source of the item collection, the undo manager, the form geometry and the edited flag;
		/// most public members dereference it, so it must be set first.
		/// </summary>
		private DesignFormData designFormData;
		private DesignFormDataItemCollection items;

		/// <summary>
		/// Start-of-move arguments stored by OnPreviewMoveObject and paired with the end arguments
		/// in OnMovedObject.
		/// </summary>
		private MoveObjectEventArgs moveObject;
		private ResizeObjectEventArgs resizeEventArgs;

		/// <summary>
		/// Tooltip state is written by OnHoverAnchor and read during the next DrawObject pass.
		/// </summary>
		private SizeM compSizeToolTipSize = SizeM.Empty;
		private PointM compSizeToolTipPoint = PointM.Empty;

		private bool showCompSizeToolTip;

		#endregion

		#region public property

		public DesignFormData DesignFormData
		{
			get { return this.designFormData; }
			set
			{
				// Reassigning the same instance is a no-op, so objects are not added to the base a
				// second time.
				if (this.designFormData != value)
				{
					this.designFormData = value;

					if (this.designFormData != null && this.designFormData.DesignedCompItems != null)
					{
						this.items = this.designFormData.DesignedCompItems;

						this.SetItemsFromDesigned();
					}
					else
					{
						this.items = null;
					}
				}
			}
		}

		#endregion

		#region Event

		/// <summary>
		/// Must run before OnMovedObject for the same drag; otherwise the stored start arguments
		/// are null or come from an earlier move.
		/// </summary>
		protected override void OnPreviewMoveObject(MoveObjectEventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, "移動開始 > Location:{0}", e.BasisObjectLocation.ToString());
			base.OnPreviewMoveObject(e);

			moveObject = e;
		}

		protected override void OnMovedObject(MoveObjectEventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, "移動終了 > Location:{0}", e.BasisObjectLocation.ToString());
			
			base.OnMovedObject(e);

			var doArgs = new object[] { moveObject, e };
			Action<MoveObjectEventArgs, MoveObjectEventArgs> doAction = new Action<MoveObjectEventArgs, MoveObjectEventArgs>(
				(from, to) =>
				{
					JLogger.Logging(JLogger.LogLevel.Debug, "MoveObject DoAction");
					// The object's current location is compared with the end location, so the move
					// is skipped when the object is already there; after an undo it sits at the
					// start again and is moved.
					if (from.BasisObject.Location != to.BasisObjectLocation)
					{
						// The objects are reselected before moving because MoveObjectsDirect works
						// on the selection, which may have changed since the drag.
						this.ReSelectObjects(from.TargetObjects.GetObjects());

						this.MoveObjectsDirect(from.BasisObjectLocation, to.BasisObjectLocation);
					}
				}
			);
			// Undo uses the same lambda shape with the arguments swapped: from is the end state
			// and to is the start state.
			var undoArgs = new object[] { e, moveObject };
			Action<MoveObjectEventArgs, MoveObjectEventArgs> undoAction = new Action<MoveObjectEventArgs, MoveObjectEventArgs>(
				(from, to) =>
				{
					JLogger.Logging(JLogger.LogLevel.Debug, "MoveObject UndoAction");
					this.ReSelectObjects(from.TargetObjects.GetObjects());

					this.MoveObjectsDirect(from.BasisObjectLocation, to.BasisObjectLocation);
				}
			);
			this.designFormData.UndoRedoManager.Do(doAction, doArgs, undoAction, undoArgs);

			designFormData.IsEdited = true;
		}

		protected override void OnPreviewResizeObject(ResizeObjectEventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, "リサイズ開始 > Location:{0}, Size:{1}", e.BasisObjectLocation.ToString(), e.BasisObjectSize);
			base.OnPreviewResizeObject(e);

			this.resizeEventArgs = e;
		}
		protected override void OnResizedObject(ResizeObjectEventArgs e)
		{
			JLogger.Logging(JLogger.LogLevel.Info, "リサイズ終了 > Location:{0}, Size:{1}", e.BasisObjectLocation.ToString(), e.BasisObjectSize);

			base.OnResizedObject(e);

			var doArgs = new object[] { resizeEventArgs, e };
			Action<ResizeObjectEventArgs, ResizeObjectEventArgs> doAction = new Action<ResizeObjectEventArgs, ResizeObjectEventArgs>(
				(from, to) =>
				{
					JLogger.Logging(JLogger.LogLevel.Debug, "ResizeObject DoAction");
					// Runs only when size or location differs from the end state, so an object
					// already at its final geometry is not resized again.
					if (from.BasisObject.Size != to.BasisObjectSize || from.BasisObject.Location != to.BasisObjectLocation)
					{
						this.ReSelectObjects(from.TargetObjects.GetObjects());
						this.ResizeObjectsDirect(from.BasisObjectLocation, to.BasisObjectLocation, from.BasisObjectSize, to.BasisObjectSize);
					}
				}
			);
			var undoArgs = new object[] { e, resizeEventArgs };
			Action<ResizeObjectEventArgs, ResizeObjectEventArgs> undoAction = new Action<ResizeObjectEventArgs, ResizeObjectEventArgs>(
				(from, to) =>
				{
					JLogger.Logging(JLogger.LogLevel.Debug, "ResizeObject UndoAction");
					// Here from is the end state and to is the start state, so this restores the
					// start location and size and skips objects already there.
					if (from.BasisObject.Size != to.BasisObjectSize || from.BasisObject.Location != to.BasisObjectLocation)
					{
						this.ReSelectObjects(from.TargetObjects.GetObjects());
						this.ResizeObjectsDirect(from.BasisObjectLocation, to.BasisObjectLocation, from.BasisObjectSize, to.BasisObjectSize);
					}
				}
			);
			this.designFormData.UndoRedoManager.Do(doAction, doArgs, undoAction, undoArgs);

			designFormData.IsEdited = true;
		}

		#endregion

		#region private method

		/// <summary>
		/// Draws one item in this order: image or background fill, border, caption, then the
		/// disabled mask on top so it dims everything beneath it.
		/// </summary>
		private void DrawItem(DrawingObject item, Graphics g)
		{
			if (item.Image != null)
			{
				var isPhotoFrame = false;

				var templateItem = this.items.GetData(item) as TemplateItem;
				if (templateItem != null)
				{
					// Only a PhotoFrame variable equal to "true" (case-insensitive) selects the
					// stretched drawing path; a missing variable or any other value uses
					// DrawImageMidMeet.
					isPhotoFrame = string.Equals("true", templateItem.GetVariableValue(VariableID.PhotoFrame), StringComparison.OrdinalIgnoreCase);
				}

				if (!isPhotoFrame)
				{
					item.DrawImageMidMeet(g, this.Editable ? 1f : 0.5f);
				}
				else
				{
					var cm = new ColorMatrix();
					var ia = new ImageAttributes();

					// The identity colour matrix keeps the colours unchanged; Matrix33 scales
					// alpha, so a read-only canvas draws the image at half opacity, matching the
					// 0.5 passed to DrawImageMidMeet.
					cm.Matrix00 = cm.Matrix11 = cm.Matrix22 = cm.Matrix44 = 1.0F;
					cm.Matrix33 = Editable ? 1.0F : 0.5F;

					ia.SetColorMatrix(cm);

					// The three points are the top-left, top-right and bottom-left corners of the
					// item, so the whole source image is stretched to the item's bounds whatever
					// its aspect ratio.
					var pts = new PointF[3];
					pts[0] = new PointF(item.Location.X.DecimalToFloat(), item.Location.Y.DecimalToFloat());
					pts[1] = new PointF(item.Location.X.DecimalToFloat() + item.Size.Width.DecimalToFloat(), item.Location.Y.DecimalToFloat());
					pts[2] = new PointF(item.Location.X.DecimalToFloat(), item.Location.Y.DecimalToFloat() + item.Size.Height.DecimalToFloat());

					g.DrawImage(item.Image, pts, new RectangleF(0, 0, item.Image.Width, item.Image.Height), GraphicsUnit.Pixel, ia);
				}
			}
			else
			{
				g.FillRectangle(item.BackColor, item.Location.X.DecimalToFloat(), item.Location.Y.DecimalToFloat(), item.Size.Width.DecimalToFloat(), item.Size.Height.DecimalToFloat());
			}

			if (item.DrawBorder)
			{
				// Border width is divided by the page scale before conversion, so the border keeps
				// a constant on-screen thickness at any zoom; for example BorderWidth 4 at
				// PageScale 2 gives 2 before MPixToMM.
				var penWidth = (item.BorderWidth / (decimal)(g.PageScale)).MPixToMM(g.DpiX);

				var pen = new Pen(Brushes.Black, (float)penWidth);
				// Width and height are reduced by the pen width so the stroke stays inside the
				// item's bounds.
				g.DrawRectangle(pen, item.Location.X.DecimalToFloat(), item.Location.Y.DecimalToFloat(), (item.Size.Width - penWidth).DecimalToFloat(), (item.Size.Height - penWidth).DecimalToFloat());
			}


			if (!string.IsNullOrEmpty(item.Text))
			{
				g.DrawString(item.Text, SystemFonts.DefaultFont, item.ForeColor, (item.Location.X + item.TextPadding.X).DecimalToFloat(), (item.Location.Y + item.TextPadding.Y).DecimalToFloat());
			}

			if (!this.Editable)
			{
				g.FillRectangle(item.DisableMaskColor, item.Location.X.DecimalToFloat(), item.Location.Y.DecimalToFloat(), item.Size.Width.DecimalToFloat(), item.Size.Height.DecimalToFloat());
			}
		}

		private void DrawItemAnchor(Graphics g, DrawingObject item)
		{
			if (!item.IsSelected)
			{
				return;
			}

			if (!this.Editable)
			{
				return;
			}

			// Grouped items get no per-item anchors; DrawGroup draws a single set for the whole
			// group.
			if (this.GetContainsGroup(item) != null)
			{
				return;
			}

			this.GetObjectAnchors(item).DrawAnchors(g);
		}

		private void DrawGroup(Graphics graphics)
		{
			foreach (DrawingObjectGroup group in this.Groups)
			{
				this.DrawGroupAnchor(graphics, group);
			}
		}

		private void DrawGroupAnchor(Graphics g, DrawingObjectGroup group)
		{
			if (!this.Editable)
			{
				return;
			}

			// 先頭のObjectが選択中なら，アンカー表示
			if (group.Objects.First().IsSelected)
			{
				var border = group.ClientRectangle;

				// A 1-unit width converted with the device DPI, giving a thin dashed frame around
				// the group's client rectangle.
				var penWidth = DrawingUtility.MPixToMM(1M, g.DpiX);
				var pen = new Pen(Brushes.Blue, (float)penWidth);
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

				g.DrawRectangle(pen,
					border.Location.X.DecimalToFloat(), border.Location.Y.DecimalToFloat(),
					(border.Size.Width - penWidth).DecimalToFloat(), (border.Size.Height - penWidth).DecimalToFloat());

				this.GetGroupAnchors(group).DrawAnchors(g);
			}
		}

		/// <summary>
		/// 「{0}0」に数字がかぶらないIDを返す。
		/// </summary>
		/// <param name="baseID"></param>
		/// <returns></returns>
		private string GetNumberingID(string baseID)
		{
			// Tries baseID plus 1, 2, 3 and so on, and rejects a candidate when any existing ID
			// starts with it. For base "Image" with existing "Image1" and "Image12", "Image1" is
			// rejected and "Image2" is returned.
			string numberingID = string.Empty;

			int index = 1;
			while (true)
			{
				numberingID = string.Format("{0}{1}", baseID, index);

				foreach (DesignFormDataItem item in this.items)
				{
					if (((TemplateItem)item.Data).ID.IndexOf(numberingID) == 0)
					{
						numberingID = string.Empty;
					}
				}

				if (!string.IsNullOrEmpty(numberingID))
				{
					break;
				}

				index++;
			}

			return numberingID;
		}

		#endregion

		#region public method

		/// <summary>
		/// アイテムを追加する。
		/// </summary>
		/// <param name="item"></param>
		/// <param name="location"> Empty が指定された場合は、フォーム中央座標とする。 </param>
		/// <param name="newObj"> item から作成する場合は、newObj は、null </param>
		public void AddItem(CompItem item, PointM location, DrawingObject newObj)
		{
			// When newObj is supplied, its own location and size are used and the location
			// parameter is not read.
			DrawingObject newObject = null;
			if (newObj == null)
			{
				newObject = new DrawingObject();
				newObject.Text = item.Caption;
				newObject.Size = new SizeM(item.DefaultSize.Width, item.DefaultSize.Height);
				newObject.Location = location;
			}
			else
			{
				newObject = newObj;
			}

			// The item is cloned so the renumbered ID and later edits do not change the caller's
			// CompItem.
			var compItem = CompItem.DeepClone(item);
			compItem.ID = GetNumberingID(item.ID);

			JLogger.Logging(JLogger.LogLevel.Debug, "組版アイテムの追加 > ID:{0}", compItem.ID);

			var doArgs = new object[] { compItem, newObject };
			Action<CompItem, DrawingObject> doAction = new Action<CompItem, DrawingObject>(
				(compItem_, drawObj) =>
				{
					JLogger.Logging(JLogger.LogLevel.Debug, "AddCompItem DoAction");
					this.DesignFormData.AddCompositionItem(compItem_, drawObj);
					base.AddObject(drawObj);
				}
			);
			var undoArgs = new object[] { compItem, newObject };
			Action<CompItem, DrawingObject> undoAction = new Action<CompItem, DrawingObject>(
				(compItem_, drawObj) =>
				{
					JLogger.Logging(JLogger.LogLevel.Debug, "AddCompItem UndoAction");
					// The object is selected again after UnGroup(null) so the following removals,
					// which act on the selection, target only this object.
					this.ReSelectObject(drawObj);
					this.UnGroup(null);
					this.ReSelectObject(drawObj);
					this.items.RemoveSelectedObjects();
					this.RemoveObjectsBase();
				}
			);
			this.designFormData.UndoRedoManager.Do(doAction, doArgs, undoAction, undoArgs);

			designFormData.IsEdited = true;
		}

		/// <summary>
		/// Loads a file into a new drawing object sized from its pixel dimensions and centred on
		/// the form. A missing file returns null silently; a failed load shows an error and returns
		/// null.
		/// </summary>
		private DrawingObject AddImage(string imageFilePath)
		{
			if (!File.Exists(imageFilePath))
			{
				return null;
			}

			var imageObj = new DrawingObject();
			this.designFormData.LoadImage(imageObj, imageFilePath, null);

			if (imageObj.Image != null)
			{
				var imageSize = new SizeM(((float)imageObj.Image.Width).PixToMM(this.dpiX), ((float)imageObj.Image.Height).PixToMM(this.dpiY));
				var centerPoint = this.DesignFormData.GetFormCenterPoint();
				// Centres the image by offsetting half its size; for example, a 40×20 mm image at
				// form centre (100, 150) is placed at (80, 140).
				var newLocation = new PointM(centerPoint.X - imageSize.Width / 2, centerPoint.Y - imageSize.Height / 2);

				imageObj.Location = newLocation;
				imageObj.Size = imageSize;

				return imageObj;
			}

			JLogger.Logging(JLogger.LogLevel.Debug, "画像ファイルの読み込みに失敗 > {0}", imageFilePath);

			MessageBox.Show(string.Format(Properties.Resources.PictureNothingMsg_Filename, imageFilePath)
					, "画像ファイルの読み込みに失敗"
					, MessageBoxButtons.OK
					, MessageBoxIcon.Error);
			return null;
		}

		/// <summary>
		/// テンプレートに画像を追加する。
		/// </summary>
		/// <param name="imageFilePath"></param>
		/// <param name="isPhotoFrame"> フォトフレームとするか </param>
		/// <returns></returns>
		public bool AddTemplateImage(string imageFilePath, bool isPhotoFrame)
		{
			var newImageObj = this.AddImage(imageFilePath);
			if (newImageObj == null)
			{
				return false;
			}

			var newCompItem = new CompItem();
			// Rule "Image" is what TemplateImagesCount and GetImageItemDataList filter on; the ID
			// "Image" is renumbered by AddItem into Image1, Image2 and so on.
			newCompItem.Rule = "Image";
			newCompItem.ID = "Image";
			newCompItem.Caption = "Image";

			// Only the file name is stored, not the full path of the loaded image.
			newCompItem.Variables.Add(new CompItemVariable()
			{ ID = VariableID.File.GetName(), Type = VariableTypes.String, Value = Path.GetFileName(newImageObj.ImagePath), });
			newCompItem.Variables.Add(new CompItemVariable()
			{ ID = VariableID.Rotation.GetName(), Type = VariableTypes.String, Value = "0", });

			if (isPhotoFrame)
			{
				// DrawItem reads this variable to choose the stretched photo-frame rendering.
				newCompItem.Variables.Add(new CompItemVariable()
				{ ID = VariableID.PhotoFrame.GetName(), Type = VariableTypes.String, Value = "true", });
			}

			this.AddItem(newCompItem, PointM.Empty, newImageObj);

			return true;
		}

		private void SetItemsFromDesigned()
		{
			if (this.items == null || (this.items != null && this.items.Count == 0))
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "組版アイテムなし");
				return;
			}

			// Each stored object is added to the base in collection order, so the base's drawing
			// order starts out matching the items.
			foreach (var item in this.items)
			{
				base.AddObject(item.Object);
			}
		}

		public override void DrawObject(Graphics g)
		{
			base.DrawObject(g);

			if (this.items == null)
			{
				return;
			}

			// The item drawing converts sizes using the graphics DPI, so drawing stops when either
			// DPI value is zero.
			if (g.DpiX == 0 || g.DpiY == 0)
			{
				JLogger.Logging(JLogger.LogLevel.Debug, "DpiX:{0}, DpiY:{1}", g.DpiX, g.DpiY);
				return;
			}

			foreach (var item in this.items)
			{
				this.DrawItem(item.Object, g);

				this.DrawItemAnchor(g, item.Object);
			}

			// Group frames and the tooltip are drawn after all items so they appear above them.
			this.DrawGroup(g);

			DrawCompSizeToolTip(g);
		}

		public override void BringToFront()
		{
			base.BringToFront();

			// The item collection is reordered the same way as the base objects, so both orders
			// stay aligned for drawing and for the index-based restore in RemoveObjects.
			this.items.BringToFrontSelectedObjects();
			this.designFormData.IsEdited = true;
		}

		public override void BringToFrontOnce()
		{
			base.BringToFrontOnce();

			this.items.BringToFrontOnceSelectedObjects();
			this.designFormData.IsEdited = true;
		}

		public override void SendToBack()
		{
			base.SendToBack();

			this.items.SendToBackSelectedObjects();
			this.designFormData.IsEdited = true;
		}

		public override void SendToBackOnce()
		{
			base.SendToBackOnce();

			this.items.SendToBackOnceSelectedObjects();
			this.designFormData.IsEdited = true;
		}

		public override void RemoveObjects()
		{
			// Groups are dissolved first so that only individual objects are matched against the
			// selection.
			this.UnGroup(null);

			var itemPairs = new Dictionary<DesignFormDataItem, int>();
			foreach (var obj in this.SelectedObjects)
			{
				foreach (DesignFormDataItem item in this.items)
				{
					if (item.Object.Equals(obj))
					{
						var templateItem = (TemplateItem)item.Data;
						// When the template is auto-composed and the form references this item's
						// ID, the item is kept and a warning is shown; other selected items are
						// still deleted.
						if (this.designFormData.DesignTemplate.IsAutoComp &&
								this.designFormData.DesignTemplate.TemplateForm.ContainsCompItemElement(templateItem.ID))
						{
							MessageBox.Show(string.Format("組版アイテム\"{0}-{1}\"は、入力フォームとして登録されているので、削除できません。", templateItem.ID, templateItem.Caption)
								, "組版アイテムの削除"
								, MessageBoxButtons.OK
								, MessageBoxIcon.Warning);
						}
						else
						{
							// コレクションから削除するので、削除アイテムの位置を保存しておく。
							itemPairs.Add(item, items.IndexOf(item));
						}
					}
				}
			}

			// If every selected item was protected, or nothing matched, no undo entry is recorded.
			if (itemPairs.Count == 0)
			{
				return;
			}

			var doArgs = new object[] { itemPairs };
			Action<Dictionary<DesignFormDataItem, int>> doAction = new Action<Dictionary<DesignFormDataItem, int>>(
					objects =>
					{
						JLogger.Logging(JLogger.LogLevel.Debug, "DeleteObject DoAction");

						// 削除したオブジェクトを Undoから渡される引数だけでは、Undo時に選択アイテムがなくなるため（アンカーが消える）。
						// やや苦肉の策だが、DrawingObjectCollection を用意しておく。
						var deleteObjects = new DrawingObjectCollection();

						foreach (var item in objects.Keys)
						{
							item.Object.Location = new PointM(item.Object.Location.X - this.designFormData.FormLocation.X, item.Object.Location.Y - this.designFormData.FormLocation.X);

							deleteObjects.Add(item.Object);
						}

						// Reselecting the stored objects lets RemoveSelectedObjects and
						// RemoveObjectsBase, which both act on the selection, remove exactly these
						// objects at both do and redo time.
						this.ReSelectObjects(deleteObjects);

						items.RemoveSelectedObjects();
						base.RemoveObjectsBase();
					}
			);
			var undoArgs = new object[] { itemPairs };
			Action<Dictionary<DesignFormDataItem, int>> undoAction = new Action<Dictionary<DesignFormDataItem, int>>(
					objects =>
					{
						JLogger.Logging(JLogger.LogLevel.Debug, "DeleteObject UndoAction");
						// 元の位置の小さい順にコレクションへ戻す。
						var undoObjects = new DrawingObjectCollection();

						// Items are restored in ascending original index so each insert position
						// is valid. For example, removing indices 1 and 3 from A B C D E leaves A
						// C E; B goes back at 1, then D at 3.
						foreach (var dateIndexItem in objects.OrderBy(o => o.Value))
						{
							dateIndexItem.Key.Object.Location = new PointM(dateIndexItem.Key.Object.Location.X + this.designFormData.FormLocation.X, dateIndexItem.Key.Object.Location.Y + this.designFormData.FormLocation.X);

							this.DesignFormData.DesignedCompItems.Insert(dateIndexItem.Value, dateIndexItem.Key);
							// The object is inserted into the base at the same index as in the
							// item collection, so both orders stay aligned.
							base.InsertObject(dateIndexItem.Value, dateIndexItem.Key.Object);

							undoObjects.Add(dateIndexItem.Key.Object);
						}

						this.ReSelectObjects(undoObjects);
					}
			);
			this.designFormData.UndoRedoManager.Do(doAction, doArgs, undoAction, undoArgs);

			designFormData.IsEdited = true;
		}

		public TemplateItem GetSelectedItemData()
		{
			// Returns null for a selected group, for no selection or for multiple selected
			// objects; otherwise returns the single object's data when it is a TemplateItem.
			if (this.SelectedGroupCount > 0)
			{
				return null;
			}

			var selectedItems = this.SelectedObjects;
			// 一つも選択されていないか,複数選択されている場合
			if (selectedItems.Count() != 1)
			{
				return null;
			}

			var selectedItem = selectedItems.First();

			return this.items.GetData(selectedItem) as TemplateItem;
		}
		#endregion

		#region DrawingObjectManager

		protected override void OnHoverAnchor(HoverAnchorEventArgs e)
		{
			base.OnHoverAnchor(e);

			// Only an edge or corner anchor turns the tooltip on; the middle anchor or no anchor
			// hides it and clears its stored values.
			if (e.Direction != AnchorDirection.Middle && e.Direction != AnchorDirection.None)
			{
				showCompSizeToolTip = true;
				compSizeToolTipSize = e.ObjectSize;
				compSizeToolTipPoint = e.MousePoint;
			}
			else
			{
				showCompSizeToolTip = false;
				compSizeToolTipSize = SizeM.Empty;
				compSizeToolTipPoint = PointM.Empty;
			}
		}

		private void DrawCompSizeToolTip(Graphics g)
		{
			if (!showCompSizeToolTip)
			{
				return;
			}

			// Sizes are rounded to two decimals with halves rounded away from zero; for example
			// 10.125 is shown as 10.13.
			string str = string.Format("{0}×{1} mm", Math.Round(compSizeToolTipSize.Width, 2, MidpointRounding.AwayFromZero), Math.Round(compSizeToolTipSize.Height, 2, MidpointRounding.AwayFromZero));
			SizeF sizeF = g.MeasureString(str, SystemFonts.DefaultFont);

			// The tooltip is drawn with its bottom edge at the mouse point, on a white box
			// measured to fit the text, so the label does not hide the anchor under the cursor.
			g.FillRectangle(Brushes.White, compSizeToolTipPoint.X.DecimalToFloat(), compSizeToolTipPoint.Y.DecimalToFloat() - sizeF.Height, sizeF.Width, sizeF.Height);
			g.DrawString(str, SystemFonts.DefaultFont, Brushes.Black, compSizeToolTipPoint.X.DecimalToFloat(), compSizeToolTipPoint.Y.DecimalToFloat() - sizeF.Height);
		}

		#endregion

		#region Template images

		/// <summary>
		/// Counts items whose data is a TemplateItem with Rule "Image", as set by AddTemplateImage;
		/// items with other data types are ignored.
		/// </summary>
		internal int TemplateImagesCount
		{
			get
			{
				int count = 0;
				foreach (var item in this.items)
				{
					var tItem = item.Data as TemplateItem;
					if (tItem != null && tItem.Rule.CompareTo("Image") == 0)
					{
						count++;
					}
				}
				return count;
			}
		}

		internal int SelectedTemplateImagesCount
		{
			get
			{
				int count = 0;
				foreach (var item in this.items)
				{
					var tItem = item.Data as TemplateItem;
					// Counts the same image items as TemplateImagesCount, but only those whose
					// drawing object is currently selected.
					if (tItem != null && tItem.Rule.CompareTo("Image") == 0 && item.Object.IsSelected)
					{
						count++;
					}
				}
				return count;
			}
		}

		public List<TemplateItem> GetImageItemDataList()
		{
			// This local list hides the items field inside this method; the loop still iterates
			// the field.
			var items = new List<TemplateItem>();
			foreach (var item in this.items)
			{
				var tItem = item.Data as TemplateItem;
				if (tItem != null && tItem.Rule.CompareTo("Image") == 0)
				{
					items.Add(tItem);
				}
			}
			return items;
		}

		#endregion
	}
}
