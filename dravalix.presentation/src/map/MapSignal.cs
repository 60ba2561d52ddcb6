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
        private static UpdateMapSignalHandler MapUpdateHandler;


        /// <summary>
        /// Delegates are immutable, so add builds a new combined delegate and swaps it in with
        /// CompareExchange. If another thread changed the field after it was read, the swap fails
        /// and the loop retries with the newer value, so no subscription is lost.
        /// </summary>
        public static event UpdateMapSignalHandler onUpdateMapSignal
        {
            add
            {
                
                UpdateMapSignalHandler _prev = MapUpdateHandler;
                UpdateMapSignalHandler _current;
                do
                {
                    _current = _prev as UpdateMapSignalHandler ;
                    UpdateMapSignalHandler _value = (UpdateMapSignalHandler)Delegate.Combine(_current, value as UpdateMapSignalHandler);
                    _prev = System.Threading.Interlocked.CompareExchange<UpdateMapSignalHandler>(ref MapUpdateHandler, _value, _current);
                } while (_prev != _current);

     
            }
            remove
            {
              
                UpdateMapSignalHandler _prev = MapUpdateHandler;
                UpdateMapSignalHandler _current;
                do
                {
                    _current = _prev as UpdateMapSignalHandler ;
                    UpdateMapSignalHandler _value = (UpdateMapSignalHandler)Delegate.Remove(_current, value as UpdateMapSignalHandler);
                    _prev = System.Threading.Interlocked.CompareExchange<UpdateMapSignalHandler>(ref MapUpdateHandler, _value, _current);
                } while (_prev != _current);
             
            }
        }

        /// <summary>
        /// Handlers run synchronously on the caller's thread, in subscription order. An exception
        /// from one stops the ones after it.
        /// </summary>
        public static void UpdateMapSignal(int tid, Terminal_state ts)
        {
            if (MapUpdateHandler != null)
            {
                MapUpdateHandler(tid, ts);
            }
        }
        
    }
}
