/*
 * Exercises the drawing manager's selection, move, resize, z-order, alignment and grouping by
 * feeding it synthetic mouse and key events and then reading back object rectangles and the
 * selection. Board turns millimetre positions into the pixel events a view would send, and it
 * records the last move and resize event arguments so tests can compare them with the objects.
 * Held switches a modifier key on in the toolkit's keyboard state for the span of a using block,
 * so Ctrl-clicks and Shift-drags reach the same code that real input does. Each test gets a fresh
 * Board from the field initializer, so no selection or grouping carries over between tests.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SELSATO.Drawing;
using Xunit;

namespace ZALRITIX.Tests
{
    /// <summary>
    /// A DrawingObjectManager subclassed as the design window's item and paper managers are, fed
    /// the mouse and key calls WorkSpace forwards. One paint at 254 dpi and scale 1 makes one
    /// pixel 0.1 mm, so positions below are in millimetres; handles are 0.6 mm squares.
    /// </summary>
    public class Board : DrawingObjectManager
    {
        /// <summary>
        /// Passed as the sender of every mouse and key call and to the alignment and grouping
        /// calls; it is never put on a form.
        /// </summary>
        public readonly Control View = new Panel();
        /// <summary>
        /// Stays null until the first move, which is how the nothing-selected test shows that an
        /// arrow key moved nothing.
        /// </summary>
        public MoveObjectEventArgs Moved;
        public ResizeObjectEventArgs Resized;

        /// <summary>
        /// 254 dots per inch divided by 25.4 mm per inch gives 10 pixels per millimetre, which is
        /// the factor At applies below.
        /// </summary>
        public Board()
        {
            Editable = true;
            using (var bitmap = new System.Drawing.Bitmap(1, 1))
            {
                bitmap.SetResolution(254, 254);
                // The one paint is there to give the manager its scale, so it must happen before
                // any mouse call that the tests make.
                using (var g = System.Drawing.Graphics.FromImage(bitmap)) DrawObject(g);
            }
        }

        public DrawingObject Add(decimal x, decimal y, decimal width, decimal height)
        {
            var obj = new DrawingObject(new PointM(x, y), new SizeM(width, height));
            AddObject(obj);
            return obj;
        }

        /// <summary>
        /// Each override keeps the last event arguments and still calls the base, so the event is
        /// raised as usual.
        /// </summary>
        protected override void OnMovedObject(MoveObjectEventArgs e) { Moved = e; base.OnMovedObject(e); }
        protected override void OnResizedObject(ResizeObjectEventArgs e) { Resized = e; base.OnResizedObject(e); }

        /// <summary>
        /// The cast to int truncates toward zero: 30.2 mm becomes 302 px and 32.6 mm becomes 326
        /// px, so a position finer than 0.1 mm is lost.
        /// </summary>
        static MouseEventArgs At(decimal x, decimal y) { return new MouseEventArgs(MouseButtons.Left, 1, (int)(x * 10), (int)(y * 10), 0); }

        // Windows Forms raises MouseClick before MouseUp.
        public void Click(decimal x, decimal y) { MouseDown(View, At(x, y)); MouseClick(View, At(x, y)); MouseUp(View, At(x, y)); }

        /// <summary>
        /// The pointer jumps to the end point in one move with no steps in between, and the click
        /// and release both happen there.
        /// </summary>
        public void Drag(decimal x1, decimal y1, decimal x2, decimal y2)
        {
            MouseDown(View, At(x1, y1));
            MouseMove(View, At(x2, y2));
            MouseClick(View, At(x2, y2));
            MouseUp(View, At(x2, y2));
        }

        /// <summary>
        /// Only KeyDown is sent, with no KeyUp; modifiers that must also show in
        /// Control.ModifierKeys need a Held as well.
        /// </summary>
        public void Key(Keys keyData) { KeyDown(View, new KeyEventArgs(keyData)); }
    }

    /// <summary>
    /// Holds Shift or Ctrl down in Mono's X11 keyboard state, which Control.ModifierKeys reads.
    /// </summary>
    sealed class Held : IDisposable
    {
        /// <summary>
        /// This is the live array held in the private field, not a copy, so writing to it changes
        /// the state that Control.ModifierKeys reads.
        /// </summary>
        readonly byte[] table;
        readonly int key;

        public Held(Keys modifier)
        {
            // Each GetField returns null when a private name is missing, so the next GetValue then
            // throws instead of letting the test go on with no key held.
            object driver = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI")
                .GetField("driver", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            object keyboard = driver.GetType().GetField("Keyboard", BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic).GetValue(driver);
            table = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
            // Any modifier other than Shift gets the second slot, so Keys.Alt would be held as
            // Ctrl.
            key = modifier == Keys.Shift ? 0x10 : 0x11;
            table[key] = 0x80;
            // Fails at once if the write did not register, so a later wrong selection is not
            // blamed on the manager.
            Assert.Equal(modifier, Control.ModifierKeys);
        }

        /// <summary>
        /// Clears the key at the end of the using block; tests run one at a time (see the assembly
        /// attribute), so no other test sees it held.
        /// </summary>
        public void Dispose() { table[key] = 0; }
    }

    public class DrawingTests
    {
        readonly Board board = new Board();

        [Fact]
        public void ClickSelectsTheFrontObjectAndCtrlClickAddsToTheSelection()
        {
            // a spans 10–30 × 10–20 and b spans 25–45 × 15–25; b was added later, so it is in
            // front where the two overlap.
            DrawingObject a = board.Add(10, 10, 20, 10);
            DrawingObject b = board.Add(25, 15, 20, 10);

            // (27, 17) lies in both objects, and the front object b wins; (12, 12) lies only in a,
            // and a plain click replaces the selection.
            board.Click(27, 17);
            Assert.Equal(new[] { b }, board.SelectedObjects);
            board.Click(12, 12);
            Assert.Equal(new[] { a }, board.SelectedObjects);
            Assert.False(b.IsSelected);
            // (40, 22) is inside b only, and Ctrl adds b after a instead of replacing a.
            using (new Held(Keys.Control)) board.Click(40, 22);
            Assert.Equal(new[] { a, b }, board.SelectedObjects);
        }

        [Fact]
        public void TheSelectedObjectsRectangleIsReadAndSet()
        {
            DrawingObject a = board.Add(10, 10, 20, 10);
            board.Click(15, 15);

            Assert.Equal(new RectangleM(10, 10, 20, 10), board.GetCurrentObjectRectangle());
            board.SetCurrentObjectRectangle(new RectangleM(5, 6, 30, 12));
            Assert.Equal(new RectangleM(5, 6, 30, 12), a.ClientRectangle);
            // The basis size is the new 30 × 12 size and not the old 20 × 10 one.
            Assert.Equal(new SizeM(30, 12), board.Resized.BasisObjectSize);
        }

        [Fact]
        public void ArrowKeysMoveTheSelectionByATenthOrWithShiftByOneMillimetre()
        {
            DrawingObject a = board.Add(10, 10, 20, 10);
            // Ctrl+A selects every object, so the arrow keys act on a without a click.
            board.Key(Keys.A | Keys.Control);

            // Right moves by 0.1 mm to x 10.1, and Shift+Up moves by 1 mm to y 9; Shift goes both
            // in keyData and in the held state.
            board.Key(Keys.Right);
            using (new Held(Keys.Shift)) board.Key(Keys.Up | Keys.Shift);
            Assert.Equal(new PointM(10.1m, 9), a.Location);
            Assert.Equal(a.Location, board.Moved.BasisObjectLocation);
        }

        [Fact]
        public void DraggingASelectedObjectMovesItAndKeepsItSelected()
        {
            DrawingObject a = board.Add(10, 10, 20, 10);
            board.Click(15, 15);

            // The drag starts inside the already selected a and moves by (3, 4), taking 10,10 to
            // 13,14.
            board.Drag(15, 15, 18, 19);
            Assert.Equal(new PointM(13, 14), a.Location);
            Assert.True(a.IsSelected);
            Assert.Equal(new PointM(13, 14), board.Moved.BasisObjectLocation);
        }

        [Fact]
        public void DraggingAnAnchorResizesFromTheOppositeSide()
        {
            DrawingObject a = board.Add(10, 10, 20, 10);
            board.Click(15, 15);

            // (30, 20) is a's bottom-right handle; moving it by (5, 3) gives 25 × 13 and leaves
            // the top-left corner in place.
            board.Drag(30, 20, 35, 23);
            Assert.Equal(new RectangleM(10, 10, 25, 13), a.ClientRectangle);
            // The top-left handle moves by (2, 1) while the right and bottom edges stay at 35 and
            // 23, giving 12,11 and 23 × 12.
            board.Drag(10, 10, 12, 11);
            Assert.Equal(new RectangleM(12, 11, 23, 12), a.ClientRectangle);
        }

        [Fact]
        public void ShiftKeepsTheProportionWhileResizing()
        {
            DrawingObject a = board.Add(10, 10, 40, 20);
            board.Click(15, 15);

            // The 40 × 20 object keeps 2:1; the 10 mm sideways move gives width 50 and height 25,
            // and the 1 mm downward move is ignored.
            using (new Held(Keys.Shift)) board.Drag(50, 30, 60, 31);
            Assert.Equal(new RectangleM(10, 10, 50, 25), a.ClientRectangle);
        }

        [Fact]
        public void AlignSpacesEquallyThenLinesUpLeftAndCentres()
        {
            // a spans 10–30, b 35–45 and c 80–100 across; the widths total 50 inside the 90 mm
            // span from 10 to 100.
            DrawingObject a = board.Add(10, 10, 20, 10);
            DrawingObject b = board.Add(35, 30, 10, 10);
            DrawingObject c = board.Add(80, 50, 20, 10);
            board.Key(Keys.A | Keys.Control);

            // Two equal gaps of (90 − 50) / 2 = 20 put b at 30 + 20 = 50, and the outer objects
            // stay where they are.
            board.AlignObjects(board.View, AlignType.HorizontalEqualSpace);
            Assert.Equal(new[] { 10m, 50m, 80m }, new[] { a, b, c }.Select(o => o.Location.X));
            board.AlignObjects(board.View, AlignType.Left);
            Assert.Equal(new[] { 10m, 10m, 10m }, new[] { a, b, c }.Select(o => o.Location.X));
            // Every centre moves to a's centre 10 + 20 / 2 = 20, so b (width 10) goes to x 15; the
            // Y values do not change.
            board.AlignObjects(board.View, AlignType.HorizontalCenter);
            Assert.Equal(new[] { 20m, 20m, 20m }, new[] { a, b, c }.Select(o => o.Location.X + o.Size.Width / 2));
            Assert.Equal(new[] { 10m, 30m, 50m }, new[] { a, b, c }.Select(o => o.Location.Y));
        }

        [Fact]
        public void EachGroupIsSelectedAndDraggedAsOneUntilUngrouped()
        {
            // Four 10 mm squares in a row; a, b and c, d are grouped in pairs, and a gap is left
            // between c and d.
            DrawingObject a = board.Add(10, 10, 10, 10);
            DrawingObject b = board.Add(30, 10, 10, 10);
            DrawingObject c = board.Add(60, 10, 10, 10);
            DrawingObject d = board.Add(80, 10, 10, 10);
            board.Click(15, 15);
            using (new Held(Keys.Control)) board.Click(35, 15);
            board.Group(board.View);
            board.Click(65, 15);
            using (new Held(Keys.Control)) board.Click(85, 15);
            board.Group(board.View);

            // Dragged from the gap between its members, the second group moves as a whole.
            board.Drag(75, 15, 75, 25);
            // Only c and d move down by 10; a and b stay at y 10.
            Assert.Equal(new[] { 10m, 10m, 20m, 20m }, new[] { a, b, c, d }.Select(o => o.Location.Y));
            // Ctrl-clicking a selected member takes its whole group out of the selection.
            using (new Held(Keys.Control)) board.Click(65, 25);
            Assert.Empty(board.SelectedObjects);
            // Clicking a alone brings in b as well, because they are grouped.
            board.Click(15, 15);
            Assert.Equal(new[] { a, b }, board.SelectedObjects);

            // Only the a, b group is removed; the c, d group is left, and a and b remain selected
            // as plain objects.
            board.UnGroup(board.View);
            Assert.Equal(1, board.GroupCount);
            Assert.False(a.IsGrouped);
            Assert.Equal(new[] { a, b }, board.SelectedObjects);
        }

        [Fact]
        public void BringToFrontPutsTheSelectionOnTopForHitTests()
        {
            // a spans x 10–30 and b spans x 20–40, so x 20–30 is covered by both, with b in front
            // at first.
            DrawingObject a = board.Add(10, 10, 20, 10);
            DrawingObject b = board.Add(20, 10, 20, 10);
            board.Click(12, 15);

            board.BringToFront();
            // Clicking empty space clears the selection, so the click that follows shows only
            // which object is on top.
            board.Click(80, 80);
            board.Click(25, 15);
            Assert.Equal(new[] { a }, board.SelectedObjects);

            // One step either way leaves two selected neighbours in their order.
            foreach (Action step in new Action[] { board.BringToFrontOnce, board.SendToBackOnce })
            {
                // (35, 15) is inside b only, so both objects are selected when the step runs.
                using (new Held(Keys.Control)) board.Click(35, 15);
                step();
                board.Click(80, 80);
                board.Click(25, 15);
                Assert.Equal(new[] { a }, board.SelectedObjects);
            }
        }

        [Fact]
        public void ResizingStopsAtTheMaximumAndMinimumSize()
        {
            DrawingObject a = board.Add(10, 10, 20, 10);
            a.MaximumSize = new SizeM(30, 15);
            a.MinimumSize = new SizeM(10, 5);
            board.Click(15, 15);

            // The drag asks for 40 × 20, and the maximum of 30 × 15 caps it.
            board.Drag(30, 20, 50, 30);
            Assert.Equal(new RectangleM(10, 10, 30, 15), a.ClientRectangle);
            // Dragging the top-left handle past the minimum does not push the object along.
            board.Drag(10, 10, 40, 40);
            Assert.Equal(new RectangleM(10, 10, 10, 5), a.ClientRectangle);
        }

        [Fact]
        public void EdgesAndHandlesDecideWhatIsHit()
        {
            // b is added first and a second, so a is in front, and the two share the edge at x 30.
            DrawingObject b = board.Add(30, 10, 20, 10);
            DrawingObject a = board.Add(10, 10, 20, 10);

            // The shared edge belongs to the object on its right, even under one in front.
            board.Click(30, 12);
            Assert.Equal(new[] { b }, board.SelectedObjects);

            // A handle reaches half its size past the corner; just beyond it is empty space.
            board.Click(15, 15);
            // The handle is 0.6 mm square and centred on the corner (30, 20), so it reaches to
            // 30.3 and 30.2 still hits it; moving by (2, 1) gives 22 × 11.
            board.Drag(30.2m, 20.2m, 32.2m, 21.2m);
            Assert.Equal(new SizeM(22, 11), a.Size);
            // The corner is now at (32, 21), and the handle ends at 32.3, so 32.6 falls in empty
            // space and clears the selection.
            board.Click(32.6m, 21.6m);
            Assert.Empty(board.SelectedObjects);
        }

        [Fact]
        public void WithNothingSelectedKeysAndDragsChangeNothing()
        {
            DrawingObject a = board.Add(10, 10, 20, 10);

            // Nothing is selected, so the drag starts on an unselected object and does not move
            // it.
            board.Drag(15, 15, 25, 25);
            Assert.Equal(new PointM(10, 10), a.Location);
            board.Click(80, 80);
            Assert.Empty(board.SelectedObjects);
            // With no selection, the current rectangle is empty and not the bounds of some object.
            Assert.True(board.GetCurrentObjectRectangle().IsEmpty);

            board.Key(Keys.Right);
            board.Key(Keys.Delete);
            Assert.Null(board.Moved);
            Assert.Equal(new PointM(10, 10), a.Location);
            Assert.Equal(1, board.ObjectsCount);
        }
    }
}
