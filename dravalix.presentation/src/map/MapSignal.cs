/*
 * Static relay that passes a terminal ID and its Terminal_state to every handler subscribed to
 * onUpdateMapSignal; with no subscribers, UpdateMapSignal does nothing.
 */
using System;
using System.Collections.Generic;
using dravalix.datamodel;
using dravalix.controls;

namespace dravalix.presentation.view.map
{
    //단말상태일때 여기에 던짐
    public static class MapSignal
    {
        
        public delegate void UpdateMapSignalHandler(int tid, Terminal_state ts);


        public static event UpdateMapSignalHandler onUpdateMapSignal;

        public static void UpdateMapSignal(int tid, Terminal_state ts)
        {
            if (onUpdateMapSignal != null)
            {
                onUpdateMapSignal(tid, ts);
            }
        }
        
    }
}
