using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace GenericLevelEditor
{
	/// <summary>
	/// Wraps a TrackBar so it can sit in a ToolStrip or StatusStrip and be added from the designer.
	/// </summary>
	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
	[System.ComponentModel.DesignerCategory("code")]
	public class ToolStripTrackBar : ToolStripControlHost
	{
		public ToolStripTrackBar()
			: base(CreateControlInstance())
		{ }

		public TrackBar TrackBar
		{
			get
			{
				return Control as TrackBar;
			}
		}

		/// <summary>
		/// AutoSize is turned off so the fixed 16-pixel height holds inside the strip. The range is
		/// 0 to 100, starting at 0.
		/// </summary>
		private static Control CreateControlInstance()
		{
			TrackBar t = new TrackBar();

			// Default the autosize to false, and set the height to 16
			t.AutoSize = false;
			t.Height = 16;
			t.TickStyle = TickStyle.None;
			t.Minimum = 0;
			t.Maximum = 100;
			t.Value = 0;
			t.TickFrequency = 1;

			return t;
		}

		/// <summary>
		/// The DefaultValue attributes match the values set in CreateControlInstance, so the
		/// designer only serializes changes.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		public int Value
		{
			get { return TrackBar.Value; }
			set { TrackBar.Value = value; }
		}

		[System.ComponentModel.DefaultValue(0)]
		public int Minimum
		{
			get { return TrackBar.Minimum; }
			set { TrackBar.Minimum = value; }
		}

		[System.ComponentModel.DefaultValue(100)]
		public int Maximum
		{
			get { return TrackBar.Maximum; }
			set { TrackBar.Maximum = value; }
		}

		[System.ComponentModel.DefaultValue(1)]
		public int TickFrequency
		{
			get { return TrackBar.TickFrequency; }
			set { TrackBar.TickFrequency = value; }
		}

		/// <summary>
		/// The hosted TrackBar's ValueChanged is re-raised as this item's ValueChanged.
		/// </summary>
		protected override void OnSubscribeControlEvents(Control control)
		{
			// Call the base so the base events are connected.
			base.OnSubscribeControlEvents(control);

			// Cast the control to a TrackBar control.
			TrackBar trackbar = (TrackBar)control;

			// Add the event.
			trackbar.ValueChanged += new EventHandler(trackBar_ValueChanged);
		}

		protected override void OnUnsubscribeControlEvents(Control control)
		{
			// Call the base method so the basic events are unsubscribed.
			base.OnUnsubscribeControlEvents(control);

			// Cast the control to a TrackBar control.
			TrackBar trackbar = (TrackBar)control;

			// Remove the event.
			trackbar.ValueChanged -= new EventHandler(trackBar_ValueChanged);
		}

		// Declare the event
		public event EventHandler ValueChanged;

		/// <summary>
		/// The sender passed on is the inner TrackBar, not this host item.
		/// </summary>
		private void trackBar_ValueChanged(object sender, EventArgs e)
		{
			// Fire the value changed.
			if (ValueChanged != null)
				ValueChanged(sender, e);
		}

		/// <summary>
		/// The height of 16 matches the hosted TrackBar's height.
		/// </summary>
		protected override System.Drawing.Size DefaultSize
		{
			get
			{
				return new System.Drawing.Size(200, 16);
			}
		}
	}
}
