/*
 * Keeps a growing list of chart images for a report, held in a GraphItem array that is rebuilt on
 * every add or remove, with Count adjusted by each call. Clear resets the array to null, and the
 * next AddItem then starts a fresh one-element array.
 */
using System;
using Microsoft.Office.Interop.Word;
using Steema.TeeChart;
using Microsoft.Win32;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace CPDAexplorer
{
    [Serializable()]
    public class ReportAInfo
    {
        GraphItem[] _items;

        /// <summary>
        /// AddItem, RemoveItem and Clear update this alongside the array, but the Items and Count
        /// setters do not touch each other.
        /// </summary>
        int _Count;
        public ReportAInfo()
        {
            _Count = 0;
        }
        public GraphItem[] Items
        { get { return _items; } set { _items = value; } }
        public int Count
        { get { return _Count; } set { _Count = value; } }
        public void AddItem(GraphItem item)
        {
            if (Items != null)
            {
                // Copies into an array one slot longer, so each add takes time proportional to the
                // current length.
                GraphItem[] tempitems = new GraphItem[Items.Length + 1];
                for (int k = 0; k < Items.Length; k++)
                {
                    tempitems[k] = Items[k];
                }
                tempitems[Items.Length] = item;
                // Count goes up by one here rather than being read from the new array's length.
                Count++;
                Items = tempitems;
            }
            else
            {
                Items = new GraphItem[1];
                Items[0] = item;
                Count = 1;
            }

        }

        /// <summary>
        /// Replaces the item in place without changing Count; an index outside 0 to Length-1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void SetItem(GraphItem item,int index)
        {
            _items[index] = item;
        }

        public void RemoveItem(int index)
        {
            int kk;
            GraphItem[] tempitems = new GraphItem[Items.Length - 1];
            // Shifts later items left in place, then copies the first Length-1 slots into the new
            // array. For example, with [a,b,c] and index 1, the old array becomes [a,c,c], Items
            // becomes [a,c] and Count goes from 3 to 2.
            for (kk = index; kk < Items.Length - 1; kk++)
            {
                _items[kk] = _items[kk + 1];
            }
            for (kk = 0; kk < tempitems.Length; kk++)
            {
                tempitems[kk] = (GraphItem)_items[kk];
            }
            Items = tempitems;
            Count--;
        }
        public void Clear()
        {
            Items = null;
            Count = 0;
        }

      
    }

    /// <summary>
    /// A chart image of the report's annex with its description.
    /// </summary>
    [Serializable()]
    public class GraphItem
    {
        public GraphItem(System.Drawing.Bitmap image, string description)
        {
            Image = image;
            Description = description;
        }

        public System.Drawing.Bitmap Image { get; set; }
        public string Description { get; set; }
    }
}
