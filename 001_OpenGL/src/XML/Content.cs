/*
 * Root "Control" element with one array per drawable kind, each carrying the Content attribute.
 * GroupElement inherits these arrays, so groups nest the same kinds.
 */
using XMLTool;

namespace OpenGL.XML
{
	#region Content

	[Tag("Control")]
	internal partial class Content
	{
		/// <summary>
		/// Holds IPoint3D items, which PointElement supplies.
		/// </summary>
		[Content]
		public IPoint3D[] Point
		{
			get;
			set;
		}

		[Content]
		public IGroup[] Group
		{
			get;
			set;
		}

		[Content]
		public ILine[] Line
		{
			get;
			set;
		}

		[Content]
		public IPolyLine[] PolyLine
		{
			get;
			set;
		}

		[Content]
		public IPolygon[] Polygon
		{
			get;
			set;
		}

		[Content]
		public IArc[] Arc
		{
			get;
			set;
		}

		[Content]
		public ISector[] Sector
		{
			get;
			set;
		}

		[Content]
		public ISegment[] Segment
		{
			get;
			set;
		}

		[Content]
		public IText[] Text
		{
			get;
			set;
		}

		[Content]
		public IImage[] Image
		{
			get;
			set;
		}
	}
	#endregion

}
