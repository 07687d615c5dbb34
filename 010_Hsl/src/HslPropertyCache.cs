/*
 * Caches parameter sets fetched from the current frame's UI helper, so repeated requests reuse one
 * instance per kind. Each getter returns its cached set if present; otherwise it resolves the
 * helper through HslApp.Instance.Current and stores what the helper returns. When there is no
 * frame or helper, it returns null and caches nothing. Single sets live in fields, while bevel,
 * Sp3D, Scene3D and effect sets live in dictionaries keyed by ParameterType. The cache disposes
 * what it stores: ResetPropertyCache and ResetBackgroundPropertyCache dispose the sets and empty
 * the slots, and Dispose runs both once.
 */
using System.Collections.Generic;

namespace Hsl
{
    #region HslPropertyCache

    public sealed class HslPropertyCache
    {
        /// <summary>
        /// Non-pen brush set filled by GetBrushSet(false). GetBrushSet(true) reads and fills
        /// m_CachedPenBrushSet instead.
        /// </summary>
        private HncParameterSetModule.HncParameterSet m_CachedBrushSet;
        private HncParameterSetModule.HncParameterSet m_CachedInkBrushSet;
        private HncParameterSetModule.HncParameterSet m_CachedPenBrushSet;
        private HncParameterSetModule.HncParameterSet m_CachedInkPenBrushSet;
        private HncParameterSetModule.HncParameterSet m_CachedImageEffectsSet;
        /// <summary>
        /// Cleared only by ResetBackgroundPropertyCache, not by ResetPropertyCache.
        /// </summary>
        private HncParameterSetModule.HncParameterSet m_CachedBackgroundImageEffectsSet;
        private HncParameterSetModule.HncParameterSet m_CachedTransformSet;
        private HncParameterSetModule.HncParameterSet m_CachedInkTransformSet;
        /// <summary>
        /// Set once Dispose has run, so a second Dispose does nothing. The getters do not read it,
        /// so a getter called after Dispose fetches and caches a set again.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// A stored value can be null, because the getters add whatever the helper returns. A null
        /// entry is then returned from the cache without asking the helper again.
        /// </summary>
        private Dictionary<HslAppModule.ParameterType, HncParameterSetModule.HncParameterSet> m_CachedBevelSet = new Dictionary<HslAppModule.ParameterType, HncParameterSetModule.HncParameterSet>();
        private Dictionary<HslAppModule.ParameterType, HncParameterSetModule.HncParameterSet> m_CachedSp3DSet = new Dictionary<HslAppModule.ParameterType, HncParameterSetModule.HncParameterSet>();
        private Dictionary<HslAppModule.ParameterType, HncParameterSetModule.HncParameterSet> m_CachedScene3DSet = new Dictionary<HslAppModule.ParameterType, HncParameterSetModule.HncParameterSet>();
        private Dictionary<HslAppModule.ParameterType, HncParameterSetModule.HncParameterSet> m_CachedEffectSet = new Dictionary<HslAppModule.ParameterType, HncParameterSetModule.HncParameterSet>();

        #region 생성/소멸자
        public HslPropertyCache()
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Both resets run only when disposing is true; the flag is set either way.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                ResetPropertyCache();
                ResetBackgroundPropertyCache();
            }

            disposed = true;
        }
        #endregion

        /// <summary>
        /// Returns null when there is no current frame. Each getter treats that as a miss and
        /// returns null without caching, so a later call tries again.
        /// </summary>
        private static HslAppModule.HslUIHelper GetCurrentUIHelper()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return null;
            }

            return frame.GetUIHelper();
        }

        /// <summary>
        /// isPen picks one of two independent slots. Example: after GetBrushSet(false) fills the
        /// brush slot, GetBrushSet(true) still misses and asks the helper for the pen set. A null
        /// from the helper leaves the slot null, so the next call asks again.
        /// </summary>
        public HncParameterSetModule.HncParameterSet GetBrushSet(bool isPen)
        {
            if (m_CachedBrushSet != null && !isPen)
            {
                return m_CachedBrushSet;
            }

            if (m_CachedPenBrushSet != null && isPen)
            {
                return m_CachedPenBrushSet;
            }

            HslAppModule.HslUIHelper uiHelper = GetCurrentUIHelper();
            if (uiHelper == null)
            {
                return null;
            }

            HncParameterSetModule.HncParameterSet brushSet = uiHelper.GetBrushSet(isPen);
            if (isPen)
            {
                m_CachedPenBrushSet = brushSet;
            }
            else
            {
                m_CachedBrushSet = brushSet;
            }

            return brushSet;
        }

        /// <summary>
        /// Works like GetBrushSet, but calls GetInkBrushSet on the helper and keeps its results in
        /// the two ink slots.
        /// </summary>
        public HncParameterSetModule.HncParameterSet GetInkBrushSet(bool isPen)
        {
            if (m_CachedInkBrushSet != null && !isPen)
            {
                return m_CachedInkBrushSet;
            }

            // The ink pen set has its own field, separate from the pen set of GetBrushSet.
            if (m_CachedInkPenBrushSet != null && isPen)
            {
                return m_CachedInkPenBrushSet;
            }

            HslAppModule.HslUIHelper uiHelper = GetCurrentUIHelper();
            if (uiHelper == null)
            {
                return null;
            }

            HncParameterSetModule.HncParameterSet brushSet = uiHelper.GetInkBrushSet(isPen);
            if (isPen)
            {
                m_CachedInkPenBrushSet = brushSet;
            }
            else
            {
                m_CachedInkBrushSet = brushSet;
            }

            return brushSet;
        }

        /// <summary>
        /// The helper is asked only after TryGetValue misses for the same key, so the Add that
        /// follows does not meet a duplicate. A null result is stored and served from then on.
        /// </summary>
        public HncParameterSetModule.HncParameterSet GetBevelSet(HslAppModule.ParameterType type)
        {
            HncParameterSetModule.HncParameterSet parameterSet;
            if (m_CachedBevelSet.TryGetValue(type, out parameterSet))
            {
                return parameterSet;
            }

            HslAppModule.HslUIHelper uiHelper = GetCurrentUIHelper();
            if (uiHelper == null)
            {
                return null;
            }

            parameterSet = uiHelper.GetBevelSet(type);
            m_CachedBevelSet.Add(type, parameterSet);
            return parameterSet;
        }

        /// <summary>
        /// Same lookup-then-fetch pattern as GetBevelSet, over the Sp3D dictionary and the helper's
        /// GetSp3DSet.
        /// </summary>
        public HncParameterSetModule.HncParameterSet GetSp3DSet(HslAppModule.ParameterType type)
        {
            HncParameterSetModule.HncParameterSet parameterSet;
            if (m_CachedSp3DSet.TryGetValue(type, out parameterSet))
            {
                return parameterSet;
            }

            HslAppModule.HslUIHelper uiHelper = GetCurrentUIHelper();
            if (uiHelper == null)
            {
                return null;
            }

            parameterSet = uiHelper.GetSp3DSet(type);
            m_CachedSp3DSet.Add(type, parameterSet);
            return parameterSet;
        }

        /// <summary>
        /// Same lookup-then-fetch pattern as GetBevelSet, over the Scene3D dictionary and the
        /// helper's GetScene3DSet.
        /// </summary>
        public HncParameterSetModule.HncParameterSet GetScene3DSet(HslAppModule.ParameterType type)
        {
            HncParameterSetModule.HncParameterSet parameterSet;
            if (m_CachedScene3DSet.TryGetValue(type, out parameterSet))
            {
                return parameterSet;
            }

            HslAppModule.HslUIHelper uiHelper = GetCurrentUIHelper();
            if (uiHelper == null)
            {
                return null;
            }

            parameterSet = uiHelper.GetScene3DSet(type);
            m_CachedScene3DSet.Add(type, parameterSet);
            return parameterSet;
        }

        /// <summary>
        /// Same lookup-then-fetch pattern as GetBevelSet, over the effect dictionary and the
        /// helper's GetEffectSet.
        /// </summary>
        public HncParameterSetModule.HncParameterSet GetEffectSet(HslAppModule.ParameterType type)
        {
            HncParameterSetModule.HncParameterSet parameterSet;
            if (m_CachedEffectSet.TryGetValue(type, out parameterSet))
            {
                return parameterSet;
            }

            HslAppModule.HslUIHelper uiHelper = GetCurrentUIHelper();
            if (uiHelper == null)
            {
                return null;
            }

            parameterSet = uiHelper.GetEffectSet(type);
            m_CachedEffectSet.Add(type, parameterSet);
            return parameterSet;
        }

        /// <summary>
        /// Unlike the dictionary getters, a null from the helper is not remembered here: the field
        /// stays null and the next call asks the helper again.
        /// </summary>
        public HncParameterSetModule.HncParameterSet GetImageEffectSet()
        {
            if (m_CachedImageEffectsSet != null)
            {
                return m_CachedImageEffectsSet;
            }

            HslAppModule.HslUIHelper uiHelper = GetCurrentUIHelper();
            if (uiHelper == null)
            {
                return null;
            }

            m_CachedImageEffectsSet = uiHelper.GetImageEffectSet();
            return m_CachedImageEffectsSet;
        }

        /// <summary>
        /// This set survives ResetPropertyCache and is released only through
        /// ResetBackgroundPropertyCache or Dispose.
        /// </summary>
        public HncParameterSetModule.HncParameterSet GetBackgroundImageEffectSet()
        {
            if (m_CachedBackgroundImageEffectsSet != null)
            {
                return m_CachedBackgroundImageEffectsSet;
            }

            HslAppModule.HslUIHelper uiHelper = GetCurrentUIHelper();
            if (uiHelper == null)
            {
                return null;
            }

            m_CachedBackgroundImageEffectsSet = uiHelper.GetBackgroundImageEffectSet();
            return m_CachedBackgroundImageEffectsSet;
        }

        /// <summary>
        /// Same null-field check as GetImageEffectSet, applied to the transformation set.
        /// </summary>
        public HncParameterSetModule.HncParameterSet GetTransformationSet()
        {
            if (m_CachedTransformSet != null)
            {
                return m_CachedTransformSet;
            }

            HslAppModule.HslUIHelper uiHelper = GetCurrentUIHelper();
            if (uiHelper == null)
            {
                return null;
            }

            m_CachedTransformSet = uiHelper.GetTransformationSet();
            return m_CachedTransformSet;
        }

        /// <summary>
        /// Ink counterpart of GetTransformationSet, held in its own field and reset along with the
        /// other property sets.
        /// </summary>
        public HncParameterSetModule.HncParameterSet GetInkTransformationSet()
        {
            if (m_CachedInkTransformSet != null)
            {
                return m_CachedInkTransformSet;
            }

            HslAppModule.HslUIHelper uiHelper = GetCurrentUIHelper();
            if (uiHelper == null)
            {
                return null;
            }

            m_CachedInkTransformSet = uiHelper.GetInkTransformationSet();
            return m_CachedInkTransformSet;
        }

        /// <summary>
        /// Disposes every non-null value, then empties the dictionary so the next getter call
        /// fetches fresh sets. Null entries are simply removed.
        /// </summary>
        private static void DisposeAll(Dictionary<HslAppModule.ParameterType, HncParameterSetModule.HncParameterSet> cache)
        {
            if (cache == null)
            {
                return;
            }

            foreach (KeyValuePair<HslAppModule.ParameterType, HncParameterSetModule.HncParameterSet> pair in cache)
            {
                if (pair.Value != null)
                {
                    pair.Value.Dispose();
                }
            }

            cache.Clear();
        }

        /// <summary>
        /// The background image effects set is not cleared here; it has its own reset. The pen set
        /// and the ink pen set are each disposed once.
        /// </summary>
        public void ResetPropertyCache()
        {
            // Each slot is disposed and then nulled, so a later getter fetches a new set instead
            // of returning a disposed one. A caller still holding a set returned earlier now holds
            // a disposed object.
            if (m_CachedBrushSet != null)
            {
                m_CachedBrushSet.Dispose();
                m_CachedBrushSet = null;
            }

            if (m_CachedInkBrushSet != null)
            {
                m_CachedInkBrushSet.Dispose();
                m_CachedInkBrushSet = null;
            }

            if (m_CachedPenBrushSet != null)
            {
                m_CachedPenBrushSet.Dispose();
                m_CachedPenBrushSet = null;
            }

            if (m_CachedInkPenBrushSet != null)
            {
                m_CachedInkPenBrushSet.Dispose();
                m_CachedInkPenBrushSet = null;
            }

            // The four per-type dictionaries are disposed and emptied the same way, through
            // DisposeAll.
            DisposeAll(m_CachedBevelSet);
            DisposeAll(m_CachedSp3DSet);
            DisposeAll(m_CachedScene3DSet);
            DisposeAll(m_CachedEffectSet);

            if (m_CachedImageEffectsSet != null)
            {
                m_CachedImageEffectsSet.Dispose();
                m_CachedImageEffectsSet = null;
            }

            if (m_CachedTransformSet != null)
            {
                m_CachedTransformSet.Dispose();
                m_CachedTransformSet = null;
            }

            if (m_CachedInkTransformSet != null)
            {
                m_CachedInkTransformSet.Dispose();
                m_CachedInkTransformSet = null;
            }
        }

        /// <summary>
        /// Disposes and clears only the background image effects set; the next
        /// GetBackgroundImageEffectSet call fetches a new one from the helper.
        /// </summary>
        public void ResetBackgroundPropertyCache()
        {
            if (m_CachedBackgroundImageEffectsSet != null)
            {
                m_CachedBackgroundImageEffectsSet.Dispose();
                m_CachedBackgroundImageEffectsSet = null;
            }
        }
    }
    #endregion
}
