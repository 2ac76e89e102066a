/*
 * Shows the points of interest that the storage helper holds in range as rows of an Android list.
 * The constructor takes that list once, and Count, GetView and GetItemAtPosition all index into
 * it. GetView fills each row with the distance, a localized category label and the title. An enum
 * of map filter types sits alongside.
 */
using de.jalrolor.android.docstop;
using Android.Widget;
using System.Collections.Generic;
using Android.Views;
using MonoDroid.CustomList;
using Android.Content;
using Android.App;
using System;
using System.Resources;

namespace MonoDroid.CustomList
{
	/// <summary>
	/// Adapter Klasse fuer eine ListViewItem
	/// </summary>
	public class ListViewItemAdapter : BaseAdapter
	{
		Activity context;

		public List<ListViewItem> items;

		static Dictionary<string, int> ag;

		/// <summary>
		/// Konstruktor für den Item adapter
		/// </summary>
		/// <param name='context'>
		/// Context.
		/// </param>
		public ListViewItemAdapter (Activity context)
		{	
			this.context = context;
			// The list is read only here, so Count and GetView work on whatever list the helper
			// held when the adapter was built.
			this.items = DocStopDataStorageHelper.Instance.poisInRange;
		}
	
		/// <summary>
		/// Ruft die Anzahl der Elemente auf
		/// </summary>
		/// <value>
		/// The count.
		/// </value>
		public override int Count { 
			get{ 
				return this.items.Count;
			}
		}
	
		public override Java.Lang.Object GetItem(int position)
		{
			// Returns the position itself rather than the item; callers that need the ListViewItem
			// use GetItemAtPosition.
			return position;
		}
	
		public override long GetItemId(int position)
		{
			return position;
		}
	
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			ListViewItem item = items[position];
			
			// A recycled convertView is reused instead of inflating again. The row is inflated
			// with attachToRoot false so that the ListView attaches it. The as cast yields null
			// for a view that is not a LinearLayout.
			var view = (convertView ?? context.LayoutInflater.Inflate(Resource.Layout.PoiListItem,
				parent, false)) as LinearLayout;

			var Distance = view.FindViewById<TextView> (Resource.Id.textDistance);
			var Type = view.FindViewById<TextView> (Resource.Id.textCategory);
			var Details = view.FindViewById<TextView> (Resource.Id.textTitle);
			
			Distance.SetText(item.distance.ToString(), TextView.BufferType.Normal);
			
			string typeValue = string.Empty;
			
			// Only the four listed names get a label; any other name, for example "RestArea",
			// leaves the category text empty.
			switch(item.TypeName){
			case "Doctor":
				typeValue = context.GetString(Resource.String.doctorButton);
				break;
			
			case "Dentist":
				typeValue = context.GetString(Resource.String.dentistButton);
				break;
				
			case "Ophthalmologist":
				typeValue = context.GetString(Resource.String.ophthalmologistButton);
				break;
				
			case "Hospital":
				typeValue = context.GetString(Resource.String.hospitalButton);
				break;
			
			default:
				typeValue = string.Empty;
				break;
			}
			
			Type.SetText(typeValue, TextView.BufferType.Normal);
			Details.SetText(item.poi.title, TextView.BufferType.Normal);
					
			return view;
		}

		public ListViewItem GetItemAtPosition(int position){
			return this.items [position];
		}
	}
}

namespace de.jalrolor.android.docstop
{
	/// <summary>
	/// Filtertypen fuer die Karte
	/// </summary>
	public enum MapFilterType
	{
		None = 0,
		Doctor = 1,
		Dentist = 2,
		Ophthalmologist = 3,
		Hospital = 4,
		RestArea = 5
	}	
}
