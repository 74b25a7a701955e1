using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TELTATRO.CoreKit
{
	/// <summary>
	/// One undoable step of an operation. Do is also used for redo.
	/// </summary>
	public abstract class Change
	{
		public Operation Operation { get; internal set; }

		public virtual void Do()
		{
		}

		public virtual void Undo()
		{
		}
	}

	/// <summary>
	/// A named group of changes, started by an originator (an editor) on an OperationManager. Running it
	/// does every change in order and pushes it on the manager's undo stack.
	/// </summary>
	public class Operation
	{
		private List<Change> mChanges = new List<Change>();

		public Operation(OperationManager manager, object originator, string name)
		{
			Manager = manager;
			Originator = originator;
			Name = name;
		}

		public OperationManager Manager { get; private set; }
		public object Originator { get; private set; }
		public string Name { get; private set; }

		public IEnumerable<Change> Changes
		{
			get { return mChanges; }
		}

		public void AddChange(Change c)
		{
			c.Operation = this;
			mChanges.Add(c);
		}

		public void Run()
		{
			Manager.Run(this);
		}

		/// <summary>
		/// Runs the operation and shows a failure to the user instead of throwing.
		/// </summary>
		public bool TryRunWithUI()
		{
			try
			{
				Run();
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}
	}

	public class OperationEventArgs : EventArgs
	{
		public OperationEventArgs(Operation operation, bool undone)
		{
			Operation = operation;
			Undone = undone;
		}

		public Operation Operation { get; private set; }
		/// <summary>True when the operation was undone, false when it was run or redone.</summary>
		public bool Undone { get; private set; }
	}

	/// <summary>
	/// The undo and redo stacks of a document. An operation that has been started but not run yet is the
	/// CurrentOperation; changes made meanwhile join it.
	/// </summary>
	public class OperationManager
	{
		private Stack<Operation> mUndo = new Stack<Operation>();
		private Stack<Operation> mRedo = new Stack<Operation>();

		public event EventHandler<OperationEventArgs> Performed;

		public Operation CurrentOperation { get; private set; }

		/// <summary>Most recent first.</summary>
		public IEnumerable<Operation> UndoableOperations
		{
			get { return mUndo; }
		}

		/// <summary>Next to redo first.</summary>
		public IEnumerable<Operation> RedoableOperations
		{
			get { return mRedo; }
		}

		public bool CanUndo
		{
			get { return mUndo.Count > 0; }
		}

		public bool CanRedo
		{
			get { return mRedo.Count > 0; }
		}

		public Operation StartOperation(object originator, string name)
		{
			CurrentOperation = new Operation(this, originator, name);
			return CurrentOperation;
		}

		internal void Run(Operation op)
		{
			if (CurrentOperation == op)
				CurrentOperation = null;
			foreach (Change c in op.Changes)
				c.Do();
			mUndo.Push(op);
			mRedo.Clear();
			Performed?.Invoke(this, new OperationEventArgs(op, false));
		}

		public void Undo()
		{
			Operation op = mUndo.Pop();
			List<Change> changes = new List<Change>(op.Changes);
			for (int i = changes.Count - 1; i >= 0; i--)
				changes[i].Undo();
			mRedo.Push(op);
			Performed?.Invoke(this, new OperationEventArgs(op, true));
		}

		public void Redo()
		{
			Operation op = mRedo.Pop();
			foreach (Change c in op.Changes)
				c.Do();
			mUndo.Push(op);
			Performed?.Invoke(this, new OperationEventArgs(op, false));
		}
	}
}
