using System;
using System.Collections.Generic;

namespace SELSATO.MELMEBEX.ZALRITIX.Design
{
    /// <summary>
    /// 編集操作の元に戻す・やり直しを管理します。
    /// </summary>
    public class UndoRedoManager
    {
        /// <summary>
        /// 記録した操作
        /// </summary>
        private class Command
        {
            /// <summary>
            /// Both delegates are called through DynamicInvoke with the stored arrays. A mismatch
            /// in undoArgs only throws when Undo runs, but doArgs is checked in Do.
            /// </summary>
            public Delegate DoAction;
            public object[] DoArgs;
            public Delegate UndoAction;
            public object[] UndoArgs;
        }

        /// <summary>
        /// The top of each stack is the most recent operation.
        /// </summary>
        private Stack<Command> undoCommands = new Stack<Command>();
        private Stack<Command> redoCommands = new Stack<Command>();

        /// <summary>
        /// 操作の実行・元に戻す・やり直しの後に発生します。
        /// </summary>
        public event EventHandler DoCommand;

        /// <summary>
        /// 元に戻す・やり直しの後に発生します。
        /// </summary>
        public event EventHandler DoUndoRedoCommand;

        /// <summary>
        /// 元に戻せるかどうかを取得します。
        /// </summary>
        public bool CanUndo
        {
            get { return undoCommands.Count > 0; }
        }

        /// <summary>
        /// やり直せるかどうかを取得します。
        /// </summary>
        public bool CanRedo
        {
            get { return redoCommands.Count > 0; }
        }

        /// <summary>
        /// 操作を実行して記録します。やり直しの履歴は消えます。
        /// </summary>
        /// <param name="doAction">実行する操作</param>
        /// <param name="doArgs">実行する操作の引数</param>
        /// <param name="undoAction">元に戻す操作</param>
        /// <param name="undoArgs">元に戻す操作の引数</param>
        public void Do(Delegate doAction, object[] doArgs, Delegate undoAction, object[] undoArgs)
        {
            // The action runs before it is recorded. If it throws, nothing is pushed and the redo
            // history is kept.
            doAction.DynamicInvoke(doArgs);

            undoCommands.Push(new Command() { DoAction = doAction, DoArgs = doArgs, UndoAction = undoAction, UndoArgs = undoArgs });
            // A new operation discards redo history, because those entries were recorded against
            // the state before it.
            redoCommands.Clear();

            DoCommand?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// 最後の操作を元に戻します。
        /// </summary>
        public void Undo()
        {
            if (!CanUndo)
            {
                return;
            }

            // The command is popped before the undo action runs. If that action throws, the
            // command is on neither stack.
            Command command = undoCommands.Pop();
            command.UndoAction.DynamicInvoke(command.UndoArgs);
            redoCommands.Push(command);

            // DoUndoRedoCommand is always raised before DoCommand on undo and redo. Do raises only
            // DoCommand.
            DoUndoRedoCommand?.Invoke(this, EventArgs.Empty);
            DoCommand?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// 最後に元に戻した操作をやり直します。
        /// </summary>
        public void Redo()
        {
            if (!CanRedo)
            {
                return;
            }

            Command command = redoCommands.Pop();
            command.DoAction.DynamicInvoke(command.DoArgs);
            undoCommands.Push(command);

            DoUndoRedoCommand?.Invoke(this, EventArgs.Empty);
            DoCommand?.Invoke(this, EventArgs.Empty);
        }
    }
}
