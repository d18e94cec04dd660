using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Alnonix.SftTreeNET {
	/// <summary>
	/// An instance of the <see cref="CellCollectionClass"/> class represents all cells managed
	/// by one item.
	/// </summary>
	[
	ToolboxItem(false), 
	Description("An instance of the CellCollectionClass class represents all cells managed by one item.")
	]
	public class CellCollectionClass : CollectionBase, IOwningControl, Alnonix.Controls.IOwningControlBase {

		// owner control
		private SftTree m_OwningControl;
		[Browsable(false)]
		SftTree IOwningControl.OwningControl { get { return m_OwningControl; } }
		private SftTree OwningControl { get { return m_OwningControl; } }
		[Browsable(false)]
		Alnonix.Controls.AlnonixUserControl Alnonix.Controls.IOwningControlBase.OwningControl { get { return OwningControl; } }

		// owning item
		private ItemClass m_OwningItem;
		internal ItemClass OwningItem {
			get { return m_OwningItem; }
		}

		internal CellCollectionClass(SftTree owningControl, ItemClass owningItem) {
			m_OwningControl = owningControl;
			m_OwningItem = owningItem;
		}

		private int IndexOf(CellClass col) {
			return List.IndexOf(col);
		}

		/// <summary>
		/// Out-of-range indexes are ignored without an error. After removal, the column indexes
		/// after the removed cell are renumbered so each cell's _ColumnIndex equals its place in
		/// the list.
		/// </summary>
		internal void RemoveAtIgnoreError(int ColIndex) {
			if (ColIndex < 0 || ColIndex >= Count) return;
			base.List.RemoveAt(ColIndex);
			for (int i = 0; i < List.Count; i++) {
				CellClass cell = this[i];
				cell._ColumnIndex = i;
			}
			OwningItem.MarkInvalidInsideOut(true);
		}

		/// <summary>
		/// Removes a cell at the specified column index.
		/// </summary>
		/// <param name="ColIndex">The column index of the cell to be removed.</param>
		internal new void RemoveAt(int ColIndex) {
			if (ColIndex < 0 || ColIndex >= Count) throw (new ArgumentOutOfRangeException());
			RemoveAtIgnoreError(ColIndex);
		}

		/// <summary>
		/// Adds a new cell to the cell collection.
		/// </summary>
		/// <returns>The cell added to the cell collection.</returns>
		[Description("Adds a new cell to the cell collection.")]
		public CellClass Add() {
			// Growing Count by one creates the new cell, which is then returned.
			Count++;
			return this[Count - 1];
		}

		/// <summary>
		/// The cell at the specified column index.
		/// </summary>
		[Browsable(false), 
		Description("The cell at the specified column index.")]
		new public CellClass this[int ColIndex] {
			get {
				if (ColIndex < 0) throw (new IndexOutOfRangeException());
				// Reading past the end grows the collection with new cells, so a read can change
				// Count; only a negative index throws.
				if (ColIndex >= Count) Count = ColIndex + 1;
				return (CellClass)List[ColIndex];
			}
		}

		/// <summary>
		/// The number of cells contained in this cell collection.
		/// </summary>
		[
		Description("The number of cells contained in this cell collection."), 
		Category("Layout"), DefaultValue(0)
		]
		new public int Count {
			get { return base.Count; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				if (base.Count == value) return;
				// Only shrinking marks the item for relayout; cells added at the end do not.
				bool fModified = false;
				while (base.Count > value) {
					base.List.RemoveAt(base.Count - 1);
					fModified = true;
				}
				while (base.Count < value) {
					int Index = base.List.Count;
					CellClass cell = new CellClass(OwningControl, OwningItem, Index, false);
					base.List.Add(cell);
				}
				if (fModified) {
					OwningItem.MarkInvalidInsideOut(true);
				}
			}
		}

		/// <summary>
		/// Removes all cells from this cell collection.
		/// </summary>
		[Description("Removes all cells from this cell collection.")]
		new public void Clear() {
			base.Clear();
			OwningItem.MarkInvalidInsideOut(true);
		}

		/// <summary>
		/// The capacity of the underlying cell list.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Alnonix.Controls.SavePropsAttribute(false)]
		public new int Capacity {
			get { return base.Capacity; }
			set { base.Capacity = value; }
		}

		internal void Insert(int ColIndex, CellClass cell) {
			// sanity check
			if (ColIndex < 0 || ColIndex > Count) throw (new ArgumentOutOfRangeException());
			// Blank cells fill any gap up to ColIndex, and every cell is renumbered after the
			// insert.
			while (base.List.Count < ColIndex) {
				int Index = base.List.Count;
				CellClass newcell = new CellClass(OwningControl, OwningItem, Index, false);
				base.List.Add(newcell);
			}
			if (ColIndex == base.List.Count) {
				base.List.Add(cell);
			}
			else {
				base.List.Insert(ColIndex, cell);
			}
			for (int i = 0; i < base.List.Count; i++) {
				CellClass col = this[i];
				col._ColumnIndex = i;
			}
			OwningItem.MarkInvalidInsideOut(true);
		}

		internal void Move(int ColIndex, int ToIndex) {
			if (ColIndex < 0) throw (new ArgumentOutOfRangeException());
			// A source index past the end does nothing; a target after the source is lowered by
			// one because removal shifts later cells down.
			if (ColIndex >= Count) return;
			CellClass cell = this[ColIndex];
			RemoveAt(ColIndex);
			if (ColIndex < ToIndex) ToIndex--;
			Insert(ToIndex, cell);
		}

		/// <summary>
		/// The copy gets new cells owned by the new item's control, so none are shared with the
		/// source; CopyCell then copies each cell's contents.
		/// </summary>
		internal CellCollectionClass Copy(ItemClass newOwningItem) {
			CellCollectionClass cells = new CellCollectionClass(newOwningItem.OwningControl, newOwningItem);
			CellClass newcell;
			foreach (CellClass cell in this) {
				newcell = cells.Add();
				CellClass.CopyCell(cell, newcell);
			}
			return cells;
		}

	}

}
