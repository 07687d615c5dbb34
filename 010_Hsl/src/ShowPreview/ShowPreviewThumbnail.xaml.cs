/*
 * Hosts a preview view inside ThumbnailViewPane and hides itself, by collapsing rather than
 * closing, when the close button is clicked or when the pointer leaves while it is not pinned. The
 * pin button flips IsFixed, reports the new state to the owning ShowPreviewView and swaps between
 * two skin images. The pin images are held through properties that dispose the old image and raise
 * RefCount on the new one, so Dispose releases them by assigning null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Hnc.Controls;
using Hnc.Controls.Native;
using Image = Hnc.Controls.Image;

namespace Hsl.ShowPreview
{
	/// <summary>
	/// ShowPreviewThumbnail.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class ShowPreviewThumbnail : Window, IDisposable
	{
		private Image toggledPin;
		private Image unToggledPin;

		/// <summary>
		/// The setter disposes the previous image before storing the new one and increments the new
		/// image's RefCount. Assigning the same instance does nothing, and assigning null only
		/// releases the held image.
		/// </summary>
		private Image ToggledPin
		{
			get
			{
				return toggledPin;
			}
			set
			{
				if (toggledPin != value)
				{
					if (toggledPin != null)
					{
						toggledPin.Dispose();
					}

					toggledPin = value;
					if (toggledPin != null)
					{
						++toggledPin.RefCount;
					}
				}
			}
		}

		private Image UnToggledPin
		{
			get
			{
				return unToggledPin;
			}
			set
			{
				if (unToggledPin != value)
				{
					if (unToggledPin != null)
					{
						unToggledPin.Dispose();
					}

					unToggledPin = value;
					if (unToggledPin != null)
					{
						++unToggledPin.RefCount;
					}
				}
			}
		}
		
		/// <summary>
		/// False collapses the window instead of closing it, so setting true later shows it again.
		/// </summary>
		public bool IsOpen
		{
			get
			{
				return (this.Visibility == Visibility.Visible);
			}
			set
			{
				if (value)
				{
					this.Visibility = Visibility.Visible;
				}
				else
				{
					this.Visibility = Visibility.Collapsed;
				}
			}
		}

		public bool IsFixed { get; set; }

		private ShowPreviewView m_ShowPreviewView;
		private bool disposed;

		public ShowPreviewThumbnail(ShowPreviewView	showPreviewView,
									bool			bFixed)
		{
			m_ShowPreviewView = showPreviewView;
			InitializeComponent();

			ToggledPin = HslApp.SkinManager.GetImage("titlebutton_pin_checked.png");
			UnToggledPin = HslApp.SkinManager.GetImage("titlebutton_pin_unchecked.png");
			
			IsFixed = bFixed;

			PART_ToggleButton.Image = UnToggledPin;
			PART_Close.Image = HslApp.SkinManager.GetImage("titlebutton_close_slider.png");

			RegisterEvent();
		}

		/// <summary>
		/// 리소스를 정리합니다.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">호출되는 방식.</param>
		private void Dispose(bool disposing)
		{
			// A repeated call returns here, so event handlers and pin images are released only
			// once.
			if (disposed == true)
			{
				return;
			}

			if (disposing == true)
			{
				UnregisterEvent();
				// Assigning null goes through the setters, which dispose each held pin image.
				ToggledPin = null;
				UnToggledPin = null;
			}

			disposed = true;
		}

		private void ShowPreviewThumbnail_MouseLeave(object sender, MouseEventArgs e)
		{
			if (!IsFixed)
			{
				IsOpen = false;
			}
		}

		private void PART_Close_Click(object sender, EventArgs e)
		{
			IsOpen = false;
		}

		private void PART_ToggleButton_Click(object sender, EventArgs e)
		{
			// Only this click path notifies the owning view. SetFixed changes the pin state and
			// its icon without notifying the view.
			IsFixed = !IsFixed;
			m_ShowPreviewView.setUIFixedClick(IsFixed);

			if (IsFixed)
			{
				PART_ToggleButton.Image = ToggledPin;
			}
			else
			{
				PART_ToggleButton.Image = UnToggledPin;
			}
		}

		public void SetView(FrameworkElement view)
		{
			// Each call adds another child, and views added earlier stay in the pane.
			ThumbnailViewPane.Children.Add(view);
		}

		public void SetFixed(bool bFixed)
		{
			IsFixed = bFixed;
			if (IsFixed)
			{
				PART_ToggleButton.Image = ToggledPin;
			}
			else
			{
				PART_ToggleButton.Image = UnToggledPin;
			}
		}

		private void RegisterEvent()
		{
			if (PART_ToggleButton != null)
			{
				PART_ToggleButton.Commanding += PART_ToggleButton_Click;
			}

			if (PART_Close != null)
			{
				PART_Close.Commanding += PART_Close_Click;
			}

			MouseLeave += ShowPreviewThumbnail_MouseLeave;
		}

		private void UnregisterEvent()
		{
			if (PART_ToggleButton != null)
			{
				PART_ToggleButton.Commanding -= PART_ToggleButton_Click;
			}

			if (PART_Close != null)
			{
				PART_Close.Commanding -= PART_Close_Click;
			}

			MouseLeave -= ShowPreviewThumbnail_MouseLeave;
		}
	}
}
