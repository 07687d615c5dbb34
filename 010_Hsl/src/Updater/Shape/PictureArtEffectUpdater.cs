/*
 * Refreshes the art-effect panel of a picture menu so it shows only the controls that the selected
 * picture's current art effect uses, each filled with that effect's stored values. OnUpdate first
 * collapses every direct child of the grid, then walks from the current frame's property cache
 * down to the nested image-effect parameter set and reads the effect number from it. The
 * transparency slider, spin and label are offered for every effect number except 3, and a switch
 * on the effect number reveals the one or two slider, spin and label triples that belong to that
 * effect. Each triple is shown only when the nested set holds its property, and the slider and
 * spin of a triple always receive the same value. The nested set is disposed at the end of a
 * complete pass.
 */
namespace Hsl.Updater.Shape
{
    #region


    using Hnc.Controls.AttrType;
    using Hnc.Controls.Panels;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;

    using HncParameterSetModule;

    #endregion

    /// <summary>
    /// 艺术效果菜单更新器
    /// </summary>
    internal class PictureArtEffectUpdater : HslUpdater
    {
        /// <summary>
        /// 业务控制逻辑方法
        /// </summary>
        /// <param name="widget">菜单Widget</param>
        /// <param name="flag">当前修改的内容</param>
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            // A null widget leaves the panel untouched: nothing is hidden, because the collapse
            // loop below has not run yet.
            if (widget == null)
            {
                return;
            }

            // Only a Grid is handled; any other widget type returns before its children are
            // touched, so the controls keep whatever visibility they already had.
            var grid = widget as Grid;
            if (grid == null)
            {
                return;
            }

            // 隐藏全部控件
            foreach (View item in grid.Children)
            {
                // Every direct child of the grid starts collapsed, so any control not revealed
                // later in this pass stays hidden, including the controls of effects other than
                // the current one. Because this runs before the frame and the property sets are
                // looked up, each early return below leaves the whole panel empty.
                item.Visibility = Visibility.Collapsed;
            }

            // The current frame of the application singleton supplies the selection state; without
            // one the collapsed panel is left as it is.
            HslFrame frame = Hsl.HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            // 获取当前属性集
            HncParameterSetModule.HncParameterSet pSet = frame.PropertyCache.GetImageEffectSet();
            // GetImageEffectSet on the frame's property cache gives the outer parameter set; a
            // null result ends the pass with every control hidden.
            if (pSet == null)
            {
                return;
            }

            // 判断当前属性集是否有图片效果属性集合
            if (!pSet.ItemExist((int)HncPropertyId.pidImageEffect))
            {
                // The outer set exists but has no image-effect entry; assigning null here only
                // drops the local reference before leaving with all controls collapsed.
                pSet = null;
                return;
            }

            // 获取当前图片效果属性集
            HncParameterSetModule.HncParameterSet imgSet = pSet.GetItemSet((int)HncPropertyId.pidImageEffect);
            // GetItemSet returns the nested image-effect set, which holds the per-effect
            // properties read below such as transparency, blur or angle; a null nested set ends
            // the pass the same way.
            if (imgSet == null)
            {
                pSet = null;
                return;
            }

            // 判断图片效果属性集中是否包含效果名称属性
            if (!imgSet.ItemExist((int)HncPropertyId.pidEffectName))
            {
                // Without an effect name the method cannot tell which controls to show, so the
                // nested set is disposed and the method returns with everything collapsed.
                imgSet.Dispose();
                imgSet = null;
                pSet = null;
                return;
            }

            // The effect name is stored as an unsigned integer and cast to int for the switch
            // below, which handles the values 0 to 13. A value outside that range matches no case,
            // so at most the transparency controls end up visible. For example, a stored value of
            // 2 shows the transparency group plus the intensity and frequency groups.
            int effectName = (int)imgSet.GetUInt((int)HncPropertyId.pidEffectName);

            // 透明度（模糊效果除外）
            if (effectName != 3)
            {
                // Effect 3 is the only value without a transparency group; for every other value
                // the transparency slider, spin and label are looked up by their ids in the
                // widget.
                Slider transparencySlider =
                    widget.Find("IDC_ArtTransparencySlider", true) as Slider;
                Spin transparencySpin =
                    widget.Find("IDC_ArtTransparencySpin", true) as Spin;
                Label transparencyLabel =
                    widget.Find("IDC_ArtTransparencyLabel", true) as Label;

                // All three transparency controls must be found. If any is missing the method
                // returns here, before the switch, so no effect-specific control is shown in this
                // pass either.
                if ((null == transparencySlider) || (null == transparencySpin) || (null == transparencyLabel))
                {
                    return;
                }

                // The controls become visible only if the nested set holds a transparency
                // property; otherwise they stay collapsed even though they were found.
                if (imgSet.ItemExist((int)HncPropertyId.pidTransparency))
                {
                    transparencySlider.Visibility = Visibility.Visible;
                    transparencySpin.Visibility = Visibility.Visible;
                    transparencyLabel.Visibility = Visibility.Visible;

                    // Transparency is kept as a float fraction and shown scaled by 100, so a
                    // stored 0.35 appears as 35 on both slider and spin. The property is read once
                    // for each control.
                    transparencySlider.Value = imgSet.GetFloat((int)HncPropertyId.pidTransparency) * 100f;
                    transparencySpin.Value = imgSet.GetFloat((int)HncPropertyId.pidTransparency) * 100f;
                }
            }

            // Each case finds its own control triples and reveals them only when the matching
            // property exists in the nested set. Every per-effect value except the angle of effect
            // 9 is read with GetUInt and passed on unscaled.
            switch (effectName)
            {
                // Effect 0 uses a single triple, the marker size controls.
                case 0:
                    // 显示标记笔样式/大小
                    Slider markerSizeSlider =
                        widget.Find("IDC_ArtMarkerSizeSlider", true) as Slider;
                    Spin markerSizeSpin =
                        widget.Find("IDC_ArtMarkerSizeSpin", true) as Spin;
                    Label markerSizeLabel =
                        widget.Find("IDC_ArtMarkerSizeLabel", true) as Label;

                    // A missing marker-size control ends the method, leaving at most the
                    // transparency group visible.
                    if ((null == markerSizeSlider) || (null == markerSizeSpin) || (null == markerSizeLabel))
                    {
                        return;
                    }

                    // Finding the controls is not enough: they are revealed only when the nested
                    // set actually holds a marker size.
                    if (imgSet.ItemExist((int)HncPropertyId.pidMarkerSize))
                    {
                        markerSizeSlider.Visibility = Visibility.Visible;
                        markerSizeSpin.Visibility = Visibility.Visible;
                        markerSizeLabel.Visibility = Visibility.Visible;

                        // The unsigned marker size is written unchanged to both slider and spin,
                        // so the two controls start in agreement.
                        markerSizeSlider.Value = imgSet.GetUInt((int)HncPropertyId.pidMarkerSize);
                        markerSizeSpin.Value = imgSet.GetUInt((int)HncPropertyId.pidMarkerSize);
                    }

                    break;
                // Effect 1 shows the paint-brush size triple, using the same find, check, reveal
                // and fill steps as effect 0.
                case 1:
                    // 粗糙蜡笔
                    Slider paintBrushSizeSlider =
                        widget.Find("IDC_ArtPaintBrushSizeSlider", true) as Slider;
                    Spin paintBrushSizeSpin =
                        widget.Find("IDC_ArtPaintBrushSizeSpin", true) as Spin;
                    Label paintBrushSizeLabel =
                        widget.Find("IDC_ArtPaintBrushSizeLabel", true) as Label;

                    // One missing paint-brush control returns before any control of this effect
                    // becomes visible.
                    if ((null == paintBrushSizeSlider) || (null == paintBrushSizeSpin) || (null == paintBrushSizeLabel))
                    {
                        return;
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidPaintBrushSize))
                    {
                        paintBrushSizeSlider.Visibility = Visibility.Visible;
                        paintBrushSizeSpin.Visibility = Visibility.Visible;
                        paintBrushSizeLabel.Visibility = Visibility.Visible;

                        paintBrushSizeSlider.Value = imgSet.GetUInt((int)HncPropertyId.pidPaintBrushSize);
                        paintBrushSizeSpin.Value = imgSet.GetUInt((int)HncPropertyId.pidPaintBrushSize);
                    }

                    break;
                // Effect 2 is handled in two separate steps: the intensity triple is found,
                // checked and filled before the frequency triple is even looked up.
                case 2:
                    // 强度/频率
                    Slider intensitySlider =
                        widget.Find("IDC_ArtIntensitySlider", true) as Slider;
                    Spin intensitySpin =
                        widget.Find("IDC_ArtIntensitySpin", true) as Spin;
                    Label intensityLabel =
                        widget.Find("IDC_ArtIntensityLabel", true) as Label;

                    // Incomplete intensity controls stop the method before the frequency group is
                    // considered at all.
                    if ((null == intensitySlider) || (null == intensitySpin) || (null == intensityLabel))
                    {
                        return;
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidIntensity))
                    {
                        intensitySlider.Visibility = Visibility.Visible;
                        intensitySpin.Visibility = Visibility.Visible;
                        intensityLabel.Visibility = Visibility.Visible;

                        intensitySlider.Value = imgSet.GetUInt((int)HncPropertyId.pidIntensity);
                        intensitySpin.Value = imgSet.GetUInt((int)HncPropertyId.pidIntensity);
                    }

                    Slider frequencySlider =
                        widget.Find("IDC_ArtFrequencySlider", true) as Slider;
                    Spin frequencySpin =
                        widget.Find("IDC_ArtFrequencySpin", true) as Spin;
                    Label frequencyLabel =
                        widget.Find("IDC_ArtFrequencyLabel", true) as Label;

                    // Because intensity has already been revealed at this point, a missing
                    // frequency control returns with the intensity group still visible; effects 4,
                    // 9, 11 and 13 instead find and check both of their triples before showing
                    // either.
                    if ((null == frequencySlider) || (null == frequencySpin) || (null == frequencyLabel))
                    {
                        return;
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidFrequency))
                    {
                        frequencySlider.Visibility = Visibility.Visible;
                        frequencySpin.Visibility = Visibility.Visible;
                        frequencyLabel.Visibility = Visibility.Visible;

                        frequencySlider.Value = imgSet.GetUInt((int)HncPropertyId.pidFrequency);
                        frequencySpin.Value = imgSet.GetUInt((int)HncPropertyId.pidFrequency);
                    }

                    break;
                // Effect 3 shows only the blur triple; the transparency group was skipped above
                // for this value, so blur is the only group that can become visible.
                case 3:
                    // 模糊
                    Slider blurSlider =
                        widget.Find("IDC_ArtBlurSlider", true) as Slider;
                    Spin blurSpin =
                        widget.Find("IDC_ArtBlurSpin", true) as Spin;
                    Label blurLabel =
                        widget.Find("IDC_ArtBlurLabel", true) as Label;

                    // A missing blur control returns with the whole panel still collapsed, since
                    // no transparency group was shown for this effect.
                    if ((null == blurSlider) || (null == blurSpin) || (null == blurLabel))
                    {
                        return;
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidBlur))
                    {
                        blurSlider.Visibility = Visibility.Visible;
                        blurSpin.Visibility = Visibility.Visible;
                        blurLabel.Visibility = Visibility.Visible;

                        // The blur amount is read as an unsigned integer and passed to both
                        // controls without scaling.
                        blurSlider.Value = imgSet.GetUInt((int)HncPropertyId.pidBlur);
                        blurSpin.Value = imgSet.GetUInt((int)HncPropertyId.pidBlur);
                    }

                    break;
                // Effect 4 needs two triples, grid size and blur, and the lookups of both come
                // before either presence check.
                case 4:
                    // 夹层工作
                    Slider patchWorkGridSizeSlider =
                        widget.Find("IDC_ArtPatchWorkGridSizeSlider", true) as Slider;
                    Spin patchWorkGridSizeSpin =
                        widget.Find("IDC_ArtPatchWorkGridSizeSpin", true) as Spin;
                    Label patchWorkGridSizeLabel =
                        widget.Find("IDC_ArtPatchWorkGridSizeLabel", true) as Label;

                    // Missing grid-size controls end the method before the blur controls of this
                    // effect are even looked up.
                    if ((null == patchWorkGridSizeSlider) || (null == patchWorkGridSizeSpin) || (null == patchWorkGridSizeLabel))
                    {
                        return;
                    }

                    Slider patchWorkBlurSlider =
                        widget.Find("IDC_ArtPatchWorkBlurSlider", true) as Slider;
                    Spin patchWorkBlurSpin =
                        widget.Find("IDC_ArtPatchWorkBlurSpin", true) as Spin;
                    Label patchWorkBlurLabel =
                        widget.Find("IDC_ArtPatchWorkBlurLabel", true) as Label;

                    // Either triple being incomplete returns before anything in this case is
                    // shown, so the grid-size and blur groups can appear only when all six
                    // controls exist.
                    if ((null == patchWorkBlurSlider) || (null == patchWorkBlurSpin) || (null == patchWorkBlurLabel))
                    {
                        return;
                    }

                    // Each property is checked on its own, so one group can be shown while the
                    // other stays collapsed when the set holds only one of the two values.
                    if (imgSet.ItemExist((int)HncPropertyId.pidPatchWorkGridSize))
                    {
                        patchWorkGridSizeSlider.Visibility = Visibility.Visible;
                        patchWorkGridSizeSpin.Visibility = Visibility.Visible;
                        patchWorkGridSizeLabel.Visibility = Visibility.Visible;

                        patchWorkGridSizeSlider.Value = imgSet.GetUInt((int)HncPropertyId.pidPatchWorkGridSize);
                        patchWorkGridSizeSpin.Value = imgSet.GetUInt((int)HncPropertyId.pidPatchWorkGridSize);
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidPatchWorkBlur))
                    {
                        patchWorkBlurSlider.Visibility = Visibility.Visible;
                        patchWorkBlurSpin.Visibility = Visibility.Visible;
                        patchWorkBlurLabel.Visibility = Visibility.Visible;

                        patchWorkBlurSlider.Value = imgSet.GetUInt((int)HncPropertyId.pidPatchWorkBlur);
                        patchWorkBlurSpin.Value = imgSet.GetUInt((int)HncPropertyId.pidPatchWorkBlur);
                    }

                    break;
                // Effect 5 shows the film grain size triple.
                case 5:
                    // 胶片颗粒
                    Slider filmGrainSizeSlider =
                        widget.Find("IDC_ArtFilmGrainSizeSlider", true) as Slider;
                    Spin filmGrainSizeSpin =
                        widget.Find("IDC_ArtFilmGrainSizeSpin", true) as Spin;
                    Label filmGrainSizeLabel =
                        widget.Find("IDC_ArtFilmGrainSizeLabel", true) as Label;

                    // As with the other single-triple effects, one missing control returns before
                    // any film-grain control becomes visible.
                    if ((null == filmGrainSizeSlider) || (null == filmGrainSizeSpin) || (null == filmGrainSizeLabel))
                    {
                        return;
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidFilmGrainSize))
                    {
                        filmGrainSizeLabel.Visibility = Visibility.Visible;
                        filmGrainSizeSlider.Visibility = Visibility.Visible;
                        filmGrainSizeSpin.Visibility = Visibility.Visible;

                        filmGrainSizeSlider.Value = imgSet.GetUInt((int)HncPropertyId.pidFilmGrainSize);
                        filmGrainSizeSpin.Value = imgSet.GetUInt((int)HncPropertyId.pidFilmGrainSize);
                    }

                    break;
                // Effect 6 shows the scaling triple and fills both controls with the unsigned
                // scaling value.
                case 6:
                    // 缩放
                    Slider ScalingSlider =
                        widget.Find("IDC_ArtScalingSlider", true) as Slider;
                    Spin ScalingSpin =
                        widget.Find("IDC_ArtScalingSpin", true) as Spin;
                    Label ScalingLabel =
                        widget.Find("IDC_ArtScalingLabel", true) as Label;

                    if ((null == ScalingSlider) || (null == ScalingSpin) || (null == ScalingLabel))
                    {
                        return;
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidScaling))
                    {
                        ScalingSlider.Visibility = Visibility.Visible;
                        ScalingSpin.Visibility = Visibility.Visible;
                        ScalingLabel.Visibility = Visibility.Visible;

                        ScalingSlider.Value = imgSet.GetUInt((int)HncPropertyId.pidScaling);
                        ScalingSpin.Value = imgSet.GetUInt((int)HncPropertyId.pidScaling);
                    }

                    break;
                // Effect 7 shows the detail triple using the same find, check, reveal and fill
                // steps.
                case 7:
                    // 细节
                    Slider detailSlider =
                        widget.Find("IDC_ArtDetailSlider", true) as Slider;
                    Spin detailSpin =
                        widget.Find("IDC_ArtDetailSpin", true) as Spin;
                    Label detailLabel =
                        widget.Find("IDC_ArtDetailLabel", true) as Label;

                    if ((null == detailSlider) || (null == detailSpin) || (null == detailLabel))
                    {
                        return;
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidDetail))
                    {
                        detailSlider.Visibility = Visibility.Visible;
                        detailSpin.Visibility = Visibility.Visible;
                        detailLabel.Visibility = Visibility.Visible;

                        detailSlider.Value = imgSet.GetUInt((int)HncPropertyId.pidDetail);
                        detailSpin.Value = imgSet.GetUInt((int)HncPropertyId.pidDetail);
                    }

                    break;
                // Effect 8 shows the smoothness triple.
                case 8:
                    // 平滑
                    Slider smoothnessSlider =
                        widget.Find("IDC_ArtSmoothnessSlider", true) as Slider;
                    Spin smoothnessSpin =
                        widget.Find("IDC_ArtSmoothnessSpin", true) as Spin;
                    Label smoothnessLabel =
                        widget.Find("IDC_ArtSmoothnessLabel", true) as Label;

                    if ((null == smoothnessSlider) || (null == smoothnessSpin) || (null == smoothnessLabel))
                    {
                        return;
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidSmoothness))
                    {
                        smoothnessSlider.Visibility = Visibility.Visible;
                        smoothnessSpin.Visibility = Visibility.Visible;
                        smoothnessLabel.Visibility = Visibility.Visible;

                        smoothnessSlider.Value = imgSet.GetUInt((int)HncPropertyId.pidSmoothness);
                        smoothnessSpin.Value = imgSet.GetUInt((int)HncPropertyId.pidSmoothness);
                    }

                    break;
                // Effect 9 pairs a distance triple with an angle triple and, as in effect 4,
                // confirms that all six controls exist before revealing either group.
                case 9:
                    // 画报边缘
                    Slider distanceSlider =
                        widget.Find("IDC_ArtDistanceSlider", true) as Slider;
                    Spin distanceSpin =
                        widget.Find("IDC_ArtDistanceSpin", true) as Spin;
                    Label distanceLabel =
                        widget.Find("IDC_ArtDistanceLabel", true) as Label;

                    // Incomplete distance controls end the method before the angle controls are
                    // looked up.
                    if ((null == distanceSlider) || (null == distanceSpin) || (null == distanceLabel))
                    {
                        return;
                    }

                    Slider angleSlider =
                        widget.Find("IDC_ArtAngleSlider", true) as Slider;
                    Spin angleSpin =
                        widget.Find("IDC_ArtAngleSpin", true) as Spin;
                    Label angleLabel =
                        widget.Find("IDC_ArtAngleLabel", true) as Label;

                    if ((null == angleSlider) || (null == angleSpin) || (null == angleLabel))
                    {
                        return;
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidDistance))
                    {
                        distanceSlider.Visibility = Visibility.Visible;
                        distanceSpin.Visibility = Visibility.Visible;
                        distanceLabel.Visibility = Visibility.Visible;

                        // Distance is read as an unsigned integer, in contrast with the float
                        // angle below.
                        distanceSlider.Value = imgSet.GetUInt((int)HncPropertyId.pidDistance);
                        distanceSpin.Value = imgSet.GetUInt((int)HncPropertyId.pidDistance);
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidAngle))
                    {
                        angleSlider.Visibility = Visibility.Visible;
                        angleSpin.Visibility = Visibility.Visible;
                        angleLabel.Visibility = Visibility.Visible;

                        // The angle is the one per-effect value read with GetFloat; unlike
                        // transparency it is not multiplied by 100, so a stored 45.5 is written as
                        // 45.5 to both controls.
                        angleSlider.Value = imgSet.GetFloat((int)HncPropertyId.pidAngle);
                        angleSpin.Value = imgSet.GetFloat((int)HncPropertyId.pidAngle);
                    }

                    break;
                // Effect 10 shows the print-out frequency triple.
                case 10:
                    // 喷洒线条
                    Slider printOutFrequencySlider =
                        widget.Find("IDC_ArtPrintOutFrequencySlider", true) as Slider;
                    Spin printOutFrequencySpin =
                        widget.Find("IDC_ArtPrintOutFrequencySpin", true) as Spin;
                    Label printOutFrequencyLabel =
                        widget.Find("IDC_ArtPrintOutFrequencyLabel", true) as Label;
                    if ((null == printOutFrequencySlider) || (null == printOutFrequencySpin) ||
                         (null == printOutFrequencyLabel))
                    {
                        return;
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidPrintOutFrequency))
                    {
                        printOutFrequencySlider.Visibility = Visibility.Visible;
                        printOutFrequencySpin.Visibility = Visibility.Visible;
                        printOutFrequencyLabel.Visibility = Visibility.Visible;

                        printOutFrequencySlider.Value = imgSet.GetUInt((int)HncPropertyId.pidPrintOutFrequency);
                        printOutFrequencySpin.Value = imgSet.GetUInt((int)HncPropertyId.pidPrintOutFrequency);
                    }

                    break;
                // Effect 11 uses a water-color radius triple and a brush-size triple, and both are
                // checked for completeness before either is revealed.
                case 11:
                    // 水彩
                    Slider waterColorRadiusSlider =
                        widget.Find("IDC_ArtWaterColorRadiusSlider", true) as Slider;
                    Spin waterColorRadiusSpin =
                        widget.Find("IDC_ArtWaterColorRadiusSpin", true) as Spin;
                    Label waterColorRadiusLabel =
                        widget.Find("IDC_ArtWaterColorRadiusLabel", true) as Label;

                    // A missing radius control returns before the brush-size triple is looked up,
                    // leaving at most the transparency group visible.
                    if ((null == waterColorRadiusSlider) || (null == waterColorRadiusSpin) ||
                         (null == waterColorRadiusLabel))
                    {
                        return;
                    }

                    Slider brushSizeSlider =
                        widget.Find("IDC_ArtBrushSizeSlider", true) as Slider;
                    Spin brushSizeSpin =
                        widget.Find("IDC_ArtBrushSizeSpin", true) as Spin;
                    Label brushSizeLabel =
                        widget.Find("IDC_ArtBrushSizeLabel", true) as Label;

                    if ((null == brushSizeSlider) || (null == brushSizeSpin) ||
                         (null == brushSizeLabel))
                    {
                        return;
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidWaterColorRadius))
                    {
                        waterColorRadiusSlider.Visibility = Visibility.Visible;
                        waterColorRadiusSpin.Visibility = Visibility.Visible;

                        waterColorRadiusSlider.Value = imgSet.GetUInt((int)HncPropertyId.pidWaterColorRadius);
                        waterColorRadiusSpin.Value = imgSet.GetUInt((int)HncPropertyId.pidWaterColorRadius);

                        waterColorRadiusLabel.Visibility = Visibility.Visible;
                    }

                    // Brush size is a separate property from the sketch brush size of effect 12
                    // and drives its own controls.
                    if (imgSet.ItemExist((int)HncPropertyId.pidBrushSize))
                    {
                        brushSizeSlider.Visibility = Visibility.Visible;
                        brushSizeSpin.Visibility = Visibility.Visible;

                        brushSizeSlider.Value = imgSet.GetUInt((int)HncPropertyId.pidBrushSize);
                        brushSizeSpin.Value = imgSet.GetUInt((int)HncPropertyId.pidBrushSize);

                        brushSizeLabel.Visibility = Visibility.Visible;
                    }

                    break;
                // Effect 12 shows the sketch brush-size triple.
                case 12:
                    // 柔化铅笔素描
                    Slider SketchBrushSizeSlider =
                        widget.Find("IDC_ArtSketchBrushSizeSlider", true) as Slider;
                    Spin SketchBrushSizeSpin =
                        widget.Find("IDC_ArtSketchBrushSizeSpin", true) as Spin;
                    Label SketchBrushSizeLabel =
                        widget.Find("IDC_ArtSketchBrushSizeLabel", true) as Label;

                    if ((null == SketchBrushSizeSlider) || (null == SketchBrushSizeSpin) ||
                         (null == SketchBrushSizeLabel))
                    {
                        return;
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidSketchBrushSize))
                    {
                        SketchBrushSizeSlider.Visibility = Visibility.Visible;
                        SketchBrushSizeSpin.Visibility = Visibility.Visible;
                        SketchBrushSizeLabel.Visibility = Visibility.Visible;

                        SketchBrushSizeSlider.Value = imgSet.GetUInt((int)HncPropertyId.pidSketchBrushSize);
                        SketchBrushSizeSpin.Value = imgSet.GetUInt((int)HncPropertyId.pidSketchBrushSize);
                    }

                    break;
                // Effect 13 pairs softness with warmth; both triples are found and checked before
                // either property is read.
                case 13:
                    // 柔光
                    Slider SoftnessSlider =
                        widget.Find("IDC_ArtSoftnessSlider", true) as Slider;
                    Spin SoftnessSpin =
                        widget.Find("IDC_ArtSoftnessSpin", true) as Spin;
                    Label SoftnessLabel =
                        widget.Find("IDC_ArtSoftnessLabel", true) as Label;

                    // Missing softness controls return before the warmth controls are looked up.
                    if ((null == SoftnessSlider) || (null == SoftnessSpin) ||
                         (null == SoftnessLabel))
                    {
                        return;
                    }

                    Slider WarmthSlider =
                        widget.Find("IDC_ArtWarmthSlider", true) as Slider;
                    Spin WarmthSpin =
                        widget.Find("IDC_ArtWarmthSpin", true) as Spin;
                    Label WarmthLabel =
                        widget.Find("IDC_ArtWarmthLabel", true) as Label;

                    if ((null == WarmthSlider) || (null == WarmthSpin) ||
                         (null == WarmthLabel))
                    {
                        return;
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidSoftness))
                    {
                        SoftnessSlider.Visibility = Visibility.Visible;
                        SoftnessSpin.Visibility = Visibility.Visible;
                        SoftnessLabel.Visibility = Visibility.Visible;

                        SoftnessSlider.Value = imgSet.GetUInt((int)HncPropertyId.pidSoftness);
                        SoftnessSpin.Value = imgSet.GetUInt((int)HncPropertyId.pidSoftness);
                    }

                    if (imgSet.ItemExist((int)HncPropertyId.pidWarmth))
                    {
                        WarmthSlider.Visibility = Visibility.Visible;
                        WarmthSpin.Visibility = Visibility.Visible;
                        WarmthLabel.Visibility = Visibility.Visible;

                        // Warmth, like softness, is read as an unsigned integer and written to
                        // both slider and spin.
                        WarmthSlider.Value = imgSet.GetUInt((int)HncPropertyId.pidWarmth);
                        WarmthSpin.Value = imgSet.GetUInt((int)HncPropertyId.pidWarmth);
                    }

                    break;
            }

            // 释放图片效果属性集
            imgSet.Dispose();
            // After disposal the nested set must not be used again, so both local references are
            // cleared as the last step of a complete pass.
            imgSet = null;
            pSet = null;
        }
    }
}
