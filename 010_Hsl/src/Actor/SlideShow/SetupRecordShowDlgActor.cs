/*
 * Converts between the engine's record show settings and the settings dialog's set. ToDlgSet
 * copies four counters, two floats and two string lists from the engine set. It also adds the
 * slide size, the record view size and whether a camera and a microphone are connected.
 * ToEngineSet copies back only the six scalar values, so the sizes, lists and device flags flow to
 * the dialog only. The dialog set id is 0 and the engine set id is the actor's SetId.
 */
using System.Runtime.CompilerServices;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Hsl.Define;
using Hsl.Actor;

namespace Hsl.Actor.SlideShow
{
	internal class SetupRecordShowDlgActor : HslDlgActor
  {
    protected override IParameterSetConverter OnCreateParameterSetConverter()
    {
      return (IParameterSetConverter) new SetupRecordShowDlgActor.SetupRecordShowDlgParameterSetConvert(0, this.SetId);
    }

    private class SetupRecordShowDlgParameterSetConvert : IParameterSetConverter
    {
      private int dlgSetId;
      private int engineSetId;

      public SetupRecordShowDlgParameterSetConvert(int dlgSetId, int engineSetId)
      {
        this.dlgSetId = dlgSetId;
        this.engineSetId = engineSetId;
      }

      /// <summary>
      /// Returns null when there is no current frame or the frame has no record show, before
      /// anything is read from engineSet.
      /// </summary>
      public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
      {
        HslFrame frame = HslApp.Instance.Current;
        if (null == frame)
          return (HncParameterSetModule.HncParameterSet) null;
        HslRecordShowFrame recordShow = frame.GetRecordShow();
        if (null == recordShow)
          return (HncParameterSetModule.HncParameterSet) null;
        HncParameterSetModule.HncParameterSet parameterSet = new HncParameterSetModule.HncParameterSet(this.dlgSetId);
        // Dialog slots 0, 1, 2 and 11 take engine items 28673, 28674, 28672 and 28679 in that
        // order. ToEngineSet uses the same pairing, so these values round-trip. Slot 11 is labeled
        // INT32 while the engine value is read as unsigned and cast to int.
        parameterSet.SetInt(0, HslAppModule.ParameterType.UINT32, (int) engineSet.GetUInt(28673));
        parameterSet.SetInt(1, HslAppModule.ParameterType.UINT32, (int) engineSet.GetUInt(28674));
        parameterSet.SetInt(2, HslAppModule.ParameterType.UINT32, (int) engineSet.GetUInt(28672));
        parameterSet.SetInt(11, HslAppModule.ParameterType.INT32, (int) engineSet.GetUInt(28679));
        // Slots 5 and 6 carry the two float items unchanged.
        parameterSet.SetFloat(5, HslAppModule.ParameterType.FLOAT, engineSet.GetFloat(28677));
        parameterSet.SetFloat(6, HslAppModule.ParameterType.FLOAT, engineSet.GetFloat(28678));

        // Slots 9 and 10 hold the slide width and height; slots 7 and 8 hold the record view width
        // and height, narrowed to float.
        var slideSize = frame.GetSlideSize();
        parameterSet.SetFloat(9, HslAppModule.ParameterType.FLOAT, slideSize.Width);
        parameterSet.SetFloat(10, HslAppModule.ParameterType.FLOAT, slideSize.Height);
        var viewSize = recordShow.GetViewSize();
        parameterSet.SetFloat(7, HslAppModule.ParameterType.FLOAT, (float) viewSize.Width);
        parameterSet.SetFloat(8, HslAppModule.ParameterType.FLOAT, (float) viewSize.Height);

        // Each optional string list is copied item by item into a new array: item 28675 goes into
        // slot 12 and item 28676 into slot 13. An absent item or a null array leaves the slot
        // unset, while an empty array still sets an empty slot.
        if (engineSet.ItemExist(28675))
        {
          HncParameterSetModule.HncParameterArray arrayIn = engineSet.GetItemArray(28675);
          if (null != arrayIn)
          {
            int nCount = arrayIn.GetCount();
            HncParameterSetModule.HncParameterArray arrayOut = new HncParameterSetModule.HncParameterArray(nCount);
            for (int i = 0; i < nCount; i++)
            {
              arrayOut.SetString(i, arrayIn.GetString(i));
            }
            parameterSet.SetItemArray(12, arrayOut);
          }
        }
        if (engineSet.ItemExist(28676))
        {
          HncParameterSetModule.HncParameterArray arrayIn = engineSet.GetItemArray(28676);
          if (null != arrayIn)
          {
            int nCount = arrayIn.GetCount();
            HncParameterSetModule.HncParameterArray arrayOut = new HncParameterSetModule.HncParameterArray(nCount);
            for (int i = 0; i < nCount; i++)
            {
              arrayOut.SetString(i, arrayIn.GetString(i));
            }
            parameterSet.SetItemArray(13, arrayOut);
          }
        }

        // Both flags start false and stay false without a rehearsal manager, so slots 14 and 15
        // are always written as 0 or 1.
        bool bIsVideoUsed;
        bool bIsAudioUsed= bIsVideoUsed =false;
        var manager = frame.GetRehearsalManager();
        if (null != manager)
        {
          bIsVideoUsed = manager.IsConnectCamera();
          bIsAudioUsed = manager.IsConnectMic();
        }
        parameterSet.SetUInt(14, HslAppModule.ParameterType.UINT32, bIsVideoUsed ? 1U : 0U); 
        parameterSet.SetUInt(15, HslAppModule.ParameterType.UINT32, bIsAudioUsed ? 1U : 0U);       
        return parameterSet;
      }

      /// <summary>
      /// Builds a fresh engine set from the six scalar dialog slots only. Slot 11 is read unsigned
      /// and stored with the INT32 label, mirroring ToDlgSet.
      /// </summary>
      public HncParameterSetModule.HncParameterSet ToEngineSet(
        HncParameterSetModule.HncParameterSet dlgSet)
      {
        HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(this.engineSetId);
        engineSet.SetUInt(28673, HslAppModule.ParameterType.UINT32, dlgSet.GetUInt(0));
        engineSet.SetUInt(28674, HslAppModule.ParameterType.UINT32, dlgSet.GetUInt(1));
        engineSet.SetUInt(28672, HslAppModule.ParameterType.UINT32, dlgSet.GetUInt(2));
        engineSet.SetUInt(28679, HslAppModule.ParameterType.INT32, dlgSet.GetUInt(11));
        engineSet.SetFloat(28677, HslAppModule.ParameterType.FLOAT, dlgSet.GetFloat(5));
        engineSet.SetFloat(28678, HslAppModule.ParameterType.FLOAT, dlgSet.GetFloat(6));
        return engineSet;
      }
    }
  }
}
