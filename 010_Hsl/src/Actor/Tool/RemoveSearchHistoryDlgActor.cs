/*
 * Supplies the search-history dialog with a converter that turns the engine's history list into
 * the dialog's array, and the dialog's array back into an engine result list. Each history item
 * carries an optional search word and an optional direction, and each is copied only when present.
 * Under the TFOffice option, the entry at index 5 is left out of the dialog array. The converter
 * holds only the two set ids: 0 for the dialog and the actor's SetId for the engine.
 */
using Hnc.Controls;
using Hnc.Office.Dlg;
using System.Text;
using System.Windows;
using Hsl.Actor;

namespace Hsl.Actor.Tool
{
    class RemoveSearchHistoryDlgActor : HslDlgActor
    {
        /// <summary>
        /// 생성자
        /// </summary>
        public RemoveSearchHistoryDlgActor()
        {
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new RemoveSearchHistoryDlgParameterSetConvert(0, this.SetId);
        }

        /// <summary>
        /// RemoveSearchHistoryDlg의 ParameterSetConvert 역할.
        /// </summary>
        private class RemoveSearchHistoryDlgParameterSetConvert : IParameterSetConverter
        {
            private int dlgSetId;

            private int engineSetId;


            public RemoveSearchHistoryDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            /// <summary>
            /// Starts a new dialog set. When the engine set has no history list, the set is
            /// returned with neither the array nor the selected direction.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(dlgSetId);

                HncParameterSetModule.HncParameterArray array = engineSet.GetItemArray((int)HslActionModule.SPARM.HACT_REMOVE_SEARCH_HISTORY_LIST);
                if( null != array )
                {
                    int nCount = array.GetCount();
                    HncParameterSetModule.HncParameterArray arrayAfter = 
                        new HncParameterSetModule.HncParameterArray(nCount); 

                    //타오피스일경우는 표시안함
                    if ( HslApp.Framework.IsOption("TFOffice") && nCount > 5)
                    {
                        // With TFOffice, the array is one slot shorter because the entry at index
                        // 5 is skipped below. nAfterCount then keeps the remaining entries packed
                        // with no gaps. A list of five or fewer entries keeps its full size.
                        arrayAfter = new HncParameterSetModule.HncParameterArray(nCount - 1);
                    }

                    HncParameterSetModule.HncParameterSet item = null;
                    // Next free slot in arrayAfter; it trails i by one once index 5 has been
                    // skipped.
                    int nAfterCount = 0;
                    for ( int i = 0 ; i < nCount ; ++i )
                    {
                        //타오피스일경우는 표시안함
                        if (HslApp.Framework.IsOption("TFOffice") && ( 5 == i) )
                        {
                            continue; 
                        }

                        // Each dialog item is a fresh set created with id 1, and keys missing from
                        // the engine item are simply not written.
                        HncParameterSetModule.HncParameterSet itemAfter =
                            new HncParameterSetModule.HncParameterSet(1);
                        item = array.GetItemSet(i);

                        //찾은 문자열
                        if( item.ItemExist((int)HslActionModule.SPARM.HACT_ITEM_SEARCH_WORD) )
                        {
                            string strSearchWord = item.GetString((int)HslActionModule.SPARM.HACT_ITEM_SEARCH_WORD);
                            itemAfter.SetString((int)HslDlgModule.SPARM.HDCA_SEARCH_WORD, strSearchWord);
                        }

                        //방향
                        if ( item.ItemExist((int)HslActionModule.SPARM.HACT_ITEM_SEARCH_DIRECTION_DOWN) )
                        {
                            int temp2 = item.GetInt((int)HslActionModule.SPARM.HACT_ITEM_SEARCH_DIRECTION_DOWN);
                            itemAfter.SetInt((int)HslDlgModule.SPARM.HDCA_SEARCH_DIRECTION_DOWN, 5, temp2);
                        }

                        // Example: eight entries under TFOffice go into a seven-slot array, with
                        // engine entries 6 and 7 landing in slots 5 and 6.
                        arrayAfter.SetItemSet(nAfterCount, itemAfter);
                        nAfterCount++;
                    }

                    // The direction choice is copied only inside this branch, so it is set only
                    // when the history list exists.
                    dlgSet.SetItemArray((int)HslDlgModule.SPARM.HDCA_SEARCH_HISTORY_ARRAY, arrayAfter);

                    //방향선택 
                    dlgSet.SetInt((int)HslDlgModule.SPARM.HDCA_SELECT_SEARCH_DIERECTION, 5, engineSet.GetInt((int)HslActionModule.SPARM.HACT_REMOVE_SEARCH_SELECT_SEARCH_DIRECTION));
                }
                
                return dlgSet;
            }

            /// <summary>
            /// Builds the engine set from whatever array the dialog returns, keeping dialog order
            /// and index. The result goes under HACT_REMOVE_SEARCH_HISTORY_RESULT_LIST, not under
            /// the list key that ToDlgSet read from.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);

                HncParameterSetModule.HncParameterArray dlgSetArray = dlgSet.GetItemArray((int)HslDlgModule.SPARM.HDCA_SEARCH_HISTORY_ARRAY);

                if( null != dlgSetArray)
                {
                    HncParameterSetModule.HncParameterArray engineSetArray = new HncParameterSetModule.HncParameterArray( dlgSetArray.GetCount() );

                    HncParameterSetModule.HncParameterSet dlgSetTemp = null;
                    
                    for( int i = 0 ; i < dlgSetArray.GetCount() ; ++i )
                    {
                        // Each engine item uses the ACT enum's HACT_REMOVE_SEARCH_HISTORY_ITEM id.
                        // A word or direction missing from the dialog item is left out, not
                        // defaulted.
                        HncParameterSetModule.HncParameterSet engineSetTemp = new HncParameterSetModule.HncParameterSet((int)HslActionModule.ACT.HACT_REMOVE_SEARCH_HISTORY_ITEM);
                        
                        dlgSetTemp = dlgSetArray.GetItemSet( i ) ;

                        if( dlgSetTemp.ItemExist((int)HslDlgModule.SPARM.HDCA_SEARCH_WORD))
                        {
                            string temp1 = dlgSetTemp.GetString((int)HslDlgModule.SPARM.HDCA_SEARCH_WORD);
                            engineSetTemp.SetString((int)HslActionModule.SPARM.HACT_ITEM_SEARCH_WORD , temp1);
                        }
                        if(  dlgSetTemp.ItemExist((int)HslDlgModule.SPARM.HDCA_SEARCH_DIRECTION_DOWN))
                        {

                            int temp2 = dlgSetTemp.GetInt((int)HslDlgModule.SPARM.HDCA_SEARCH_DIRECTION_DOWN);
                            engineSetTemp.SetInt((int)HslActionModule.SPARM.HACT_ITEM_SEARCH_DIRECTION_DOWN , 5 , temp2); 
                        }

                        engineSetArray.SetItemSet( i , engineSetTemp ); 
                    }
                    engineSet.SetItemArray((int)HslActionModule.SPARM.HACT_REMOVE_SEARCH_HISTORY_RESULT_LIST, engineSetArray);
                }
                // The selected direction and the count are written whether or not the dialog array
                // exists. HDCA_COUNT is read from the dialog set, and ToDlgSet does not write it.
                engineSet.SetInt((int)HslActionModule.SPARM.HACT_REMOVE_SEARCH_SELECT_SEARCH_DIRECTION, 5, dlgSet.GetInt((int)HslDlgModule.SPARM.HDCA_SELECT_SEARCH_DIERECTION));
                engineSet.SetInt((int)HslActionModule.SPARM.HACT_REMOVE_SEARCH_COUNT, 5, dlgSet.GetInt((int)HslDlgModule.SPARM.HDCA_COUNT));

                return engineSet;
            }
        }
    }
}
