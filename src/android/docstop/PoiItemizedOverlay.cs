/*
 * Map overlay that draws one icon for each place in a given list. On a tap, it asks the map
 * activity to show that place's details. The list is read by index, so it must not change after
 * Populate.
 */
using System;
using System.Collections.Generic;

using Android.Graphics.Drawables;
using Android.Content;
using Android.Graphics;
using Android.GoogleMaps;
using Android.Util;

namespace de.jalrolor.android.docstop {
    public class PoiItemizedOverlay: ItemizedOverlay {
        private List<OverlayItem> overlayItems;
        private Context context;

        public PoiItemizedOverlay(Drawable itemIcon, List<OverlayItem> items, Context context)
            : base(itemIcon) {
            this.overlayItems = items;
            this.context = context;

            // Aligns the icon so its bottom centre sits on the item's point.
            BoundCenterBottom(itemIcon);
            // Populate reads Size and CreateItem, so the list must be stored before this call.
            Populate();
        }

        protected override Java.Lang.Object CreateItem(int i) {
            return overlayItems[i];
        }

        public override int Size() {
            return overlayItems.Count;
        }

        public override bool Draw(Canvas canvas, Android.GoogleMaps.MapView mapView, bool shadow, long when) {
            // Only the non-shadow pass is drawn, so the icons have no shadow.
            shadow = false;
            return base.Draw(canvas, mapView, shadow, when);
        }

        protected override bool OnTap(int index) {
            // The item's title holds the place id as a decimal string. Int64.Parse throws if it
            // does not.
            OverlayItem item = overlayItems[index];
			((DocStopDataStorageHelper)context).mapActivity.displayPoiDetails(Int64.Parse(item.Title));

            // Returning true marks the tap as handled.
            return true;
        }

    }

}
