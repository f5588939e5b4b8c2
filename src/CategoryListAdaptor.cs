/*
 * A BaseAdapter shell for rows of itemstypecat in which count, row lookup and ids all index the
 * public items list by position. The constructor accepts a context and an offer array but assigns
 * nothing, so items has to be set from outside before Count or GetView is called. GetView returns
 * the recycled view it is given unchanged.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Util;
using Android.Views;
using Android.Widget;
namespace VelreNex
{
    public class CategoryListAdaptor : BaseAdapter
    {
        public List<itemstypecat> items;
        public CategoryListAdaptor(Activity context, VelreNex.MyWebService.offervar[] results)  
        {
        }
        public override int Count
        {
            get
            {
                return items.Count;
            }
        }
        /// <summary>
        /// Returns the position itself, not the row; GetItemAtPosition returns the row.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];            
            return convertView;
        }
        public itemstypecat GetItemAtPosition(int position)
        {
            return items[position];
        }
        public override long GetItemId(int position)
        {      
            return position;
        }
    }
    /// <summary>
    /// Row model holding six string properties.
    /// </summary>
    public class itemstypecat
    {
        public string name { get; set; }
        public string description { get; set; }
        public string discountamount { get; set; }
        public string mainmage { get; set; }
        public string path { get; set; }
        public string enddate { get; set; }
    }
}
