/*
 * Holds a control's columns in list order and separately tracks where each one is displayed. Each
 * column carries three numbers: _Index (its slot in the list), _Position (its display slot) and
 * _IndexByPosition (a lookup from display slot back to list slot). Every change (Add, AddRange,
 * the indexer, Count, RemoveAt, Insert, Move) ends by calling the Fix helpers so these numbers
 * stay consistent with the list. The constructor sets Count to 1, and Count, RemoveAt and Clear
 * refuse to go below one column.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Alnonix.SftTreeNET {
	/// <summary>
	/// An instance of the <see cref="ColumnCollectionClass"/> class represents a collection 
	/// of all defined columns in a SftTree/NET control.
	/// </summary>
	[
	Serializable, ToolboxItem(false), 
	Description("An instance of the ColumnCollectionClass class represents a collection of all defined columns in a SftTree/NET control."),
	Editor(typeof(PropertyEditor), typeof(UITypeEditor))
	]
	public class ColumnCollectionClass : CollectionBase, IOwningControl, Alnonix.Controls.IOwningControlBase {

		private SftTree m_OwningControl;
		[Browsable(false)]
		SftTree IOwningControl.OwningControl { get { return m_OwningControl; } }
		private SftTree OwningControl { get { return m_OwningControl; } }
		[Browsable(false)]
		Alnonix.Controls.AlnonixUserControl Alnonix.Controls.IOwningControlBase.OwningControl { get { return m_OwningControl; } }
		internal ColumnCollectionClass(SftTree OwningControl) {
			m_OwningControl = OwningControl;
			Count = 1;
		}

		/// <summary>
		/// The <see cref="ColumnCollectionClass"/> does not support the <c>Clear</c> method, use <c>Columns.Count</c> instead.
		/// </summary>
		[Description("The ColumnCollectionClass does not support the Clear method, use Columns.Count instead.")]
		public new void Clear() {
			// Clearing would leave zero columns, which breaks the one-column minimum kept by Count
			// and RemoveAt.
			throw (new Alnonix.Controls.ControlException("The ColumnCollectionClass does not support the Clear method, use Columns.Count instead."));
		}

		internal int IndexOf(ColumnClass col) {
			return List.IndexOf(col);
		}

		/// <summary>
		/// Requires the positions to be a permutation of 0..Count-1. The column at list slot p
		/// receives the list index of the column displayed at p. With A (Position 1) and B
		/// (Position 0), B gets 0 and A gets 1.
		/// </summary>
		internal void FixIndexByPosition() {
			for (int i = 0; i < List.Count; i++) {
				ColumnClass col = this[i];
				this[col.Position]._IndexByPosition = i;
			}
		}

		internal void FixIndex() {
			for (int i = 0; i < List.Count; i++) {
				ColumnClass col = this[i];
				col._Index = i;
			}
		}

		/// <summary>
		/// Resets display order to list order, discarding any reordering.
		/// </summary>
		internal void FixPosition() {
			for (int i = 0; i < List.Count; i++) {
				ColumnClass col = this[i];
				col._Position = i;
			}
		}

		/// <summary>
		/// Adds the specified column to the column collection.
		/// </summary>
		/// <param name="Col">The column to be added to the column collection.</param>
		[Description("Adds the specified column to the column collection.")]
		public void Add(ColumnClass Col) {
			// A column can belong to only one control at a time.
			if (Col.OwningControl != null) {
				throw (new Alnonix.Controls.ControlException("This column is already part of a control."));
			}
			// The new column goes last in both list order and display order.
			Col._Position = Col._Index = List.Count;
			List.Add(Col);
			Col.UpdateOwner(OwningControl);
			FixIndexByPosition();
		}

		/// <summary>
		/// Adds the specified columns to the column collection.
		/// </summary>
		/// <param name="ColumnArray">An array of columns to be added to the column collection.</param>
		[Description("Adds the specified columns to the column collection.")]
		public void AddRange(ColumnClass[] ColumnArray) {
			// sanity check
			if (ColumnArray == null) throw (new ArgumentNullException());
			if (ColumnArray.Length <= 0) throw (new Alnonix.Controls.ControlException("At least one column is required."));
			foreach (ColumnClass col in ColumnArray) {
				if (col.OwningControl != null) {
					throw (new Alnonix.Controls.ControlException("One column is already part of a control."));
				}
			}
			// Columns with a negative PositionLoad take their array index, and then no two may
			// share a value. For example, PositionLoad values [-1, 0] become [0, 0] and throw.
			int iPosition = 0;
			foreach (ColumnClass col in ColumnArray) {
				if (col.PositionLoad < 0) {
					col.PositionLoad = iPosition;
				}
				if (col.PositionLoad >= 0) {
					foreach (ColumnClass col2 in ColumnArray) {
						if (col != col2 && col.PositionLoad == col2.PositionLoad) {
							throw (new Alnonix.Controls.ControlException("Some columns specify the same display position, which is not allowed."));
						}
					}
				}
				iPosition++;
			}
			// Resizes the list first, creating or releasing columns, so that each slot below can
			// be replaced through the indexer.
			Count = ColumnArray.Length;
			for (int i = 0; i < ColumnArray.Length; i++) {
				this[i] = ColumnArray[i];
			}
			FixIndex();
			FixPosition();
			for (int i = 0; i < ColumnArray.Length; i++) {
				// Display positions are taken from PositionLoad only after the index fixups.
				this[i]._Position = this[i].PositionLoad;
			}
			FixIndexByPosition();
		}

		internal new void RemoveAt(int ColIndex, bool fReleaseFromControl) {
			if (ColIndex < 0 || ColIndex >= Count) throw (new ArgumentOutOfRangeException());
			// Move also goes through this check, so a single column cannot be moved.
			if (Count <= 1) throw (new Alnonix.Controls.ControlException("It is not possible to remove the only remaining column."));
			ColumnClass col = this[ColIndex];
			// Columns displayed after the removed one shift left by one so positions stay
			// contiguous. For example, positions [2,0,1] with index 1 removed become [1,0].
			int Position = col.Position;
			// Move passes false so the column keeps its owner while it is reinserted, because
			// Insert never assigns an owner.
			if (fReleaseFromControl) {
				col.UpdateOwner(null);
			}
			List.RemoveAt(ColIndex);
			for (int i = 0; i < List.Count; i++) {
				col = this[i];
				col._Index = i;
				if (col.Position >= Position) {
					col._Position = this[i].Position - 1;
				}
			}
			FixIndexByPosition();
		}

		internal new void RemoveAt(int ColIndex) {
			this.RemoveAt(ColIndex, true);
		}

		/// <summary>
		/// The column at the specified index.
		/// </summary>
		[Browsable(false), 
		Description("The column at the specified index.")]
		new public ColumnClass this[int ColIndex] {
			get {
				if (ColIndex < 0 || ColIndex >= Count) throw (new IndexOutOfRangeException());
				return (ColumnClass)List[ColIndex];
			}
			set {
				// sanity check
				if (value == null) throw (new ArgumentNullException());
				if (value.OwningControl != null) {
					throw (new Alnonix.Controls.ControlException("This column is already part of a control."));
				}
				if (ColIndex < 0 || ColIndex >= Count) throw (new IndexOutOfRangeException());
				// The replacement column takes over the display position of the column it
				// replaces, and the old column is released from the control.
				int OldPosition = this[ColIndex].Position;
				this[ColIndex].UpdateOwner(null);
				List[ColIndex] = value;
				value.UpdateOwner(OwningControl);
				value._Position = OldPosition;
				FixIndex();
				FixIndexByPosition();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal int Count {
			get { return List.Count; }
			// Growing appends new columns at the end of the display order and leaves existing
			// positions unchanged. Shrinking removes from the end of the list through RemoveAt.
			set {
				// sanity check
				if (value < 1) throw (new ArgumentOutOfRangeException());
				if (List.Count == value) return;
				while (List.Count > value) {
					// Surplus columns are taken from the end and released from the control as they
					// are removed.
					RemoveAt(List.Count - 1, true);
				}
				while (List.Count < value) {
					ColumnClass col = new ColumnClass(OwningControl);
					col._Position = List.Count;
					List.Add(col);
				}
				FixIndex();
				FixIndexByPosition();
			}
		}

		internal void Insert(int ColIndex, ColumnClass col) {
			// sanity check
			if (ColIndex < 0 || ColIndex > Count) throw (new ArgumentOutOfRangeException());
			while (List.Count < ColIndex) {
				ColumnClass newcol = new ColumnClass(OwningControl);
				List.Add(newcol);
			}
			FixIndex();
			FixPosition();
			FixIndexByPosition();
			if (ColIndex == List.Count) {
				List.Add(col);
			}
			else {
				List.Insert(ColIndex, col);
			}
			// After the insert, display positions are reset to list order, so any earlier display
			// reordering is lost.
			FixIndex();
			FixPosition();
			FixIndexByPosition();
		}

		internal void Move(int ColIndex, int ToIndex) {
			if (ColIndex < 0) throw (new ArgumentOutOfRangeException());
			if (ColIndex >= Count) return;
			ColumnClass col = this[ColIndex];
			RemoveAt(ColIndex, false);
			// Removing the column shifts later indices down by one. Moving B from 1 to 3 in
			// [A,B,C,D] gives [A,C,B,D].
			if (ColIndex < ToIndex) ToIndex--;
			Insert(ToIndex, col);
		}

	}

}
