/*
 * Holds one layer of a dot picture as a Color grid indexed [x, y], built either blank (every dot
 * set to the transparent colour) or from a Bitmap's pixels, and copies it back out as a Bitmap.
 * DrawLine picks a pen kind. For CIRCLE_FILL it offsets both segment ends perpendicular to the
 * line to get a stroke-wide rectangle, adds round caps at each end, and paints every dot of the
 * bounding box that falls inside. It returns that box. When smoothing is requested, a two-pass
 * blur runs over the same box: blended colours go into aa_dots while only dots is read, then they
 * are copied back. dotIsWritten marks the dots the current stroke painted.
 */
using System;

using System.Windows.Forms;
using System.Drawing;


namespace PictureMemoSystem001
{
	///<summary>
	///一つのレイヤ。一つ前のレイヤを含む。
	///</summary>
	internal class LayerC
	{
		// dotsは[x, y]とする。 dots[x,y]はY座標はyでX座標がxの点
		// → windowsの座標系に合わせる。

		///<summary>
		///ドット絵のデータ
		///</summary>
		private Color[,] dots;
		///<summary>
		///ドット絵のデータの横
		///</summary>
		private int dots_width;
		///<summary>
		///ドット絵のデータの縦
		///</summary>
		private int dots_height;
		///<summary>
		///透明色
		///</summary>
		private Color transparent;

		///<summary>
		///アンチエイリアス用ドット絵のデータ
		///</summary>
		private Color[,] aa_dots;
		///<summary>
		///点がDrawLineで描かれたかどうか
		///</summary>
		private bool[,] dotIsWritten;

		///<summary>
		///コンストラクタ（空のレイヤ用）
		///</summary>
		public LayerC(Size size, Color transparent)
		{
			// Width and height are cached so every bounds check below compares against dots_width
			// - 1 and dots_height - 1 instead of querying the array.
			dots = new Color[size.Width, size.Height];
			dots_width = size.Width;
			dots_height = size.Height;
			this.transparent = transparent;
			for (int x = 0; x < dots_width; x++)
			{
				for (int y = 0; y < dots_height; y++)
				{
					// A blank layer starts with every dot equal to the transparent colour passed
					// in.
					dots[x, y] = this.transparent;
				}
			}
			// aa_dots and dotIsWritten always match the dots grid in size, because the smoothing
			// and stroke passes index all three with the same x and y.
			aa_dots = new Color[dots_width, dots_height];
			dotIsWritten = new bool[dots_width, dots_height];
		}
		///<summary>
		///コンストラクタ（画像データのファイルから構築する用）
		///</summary>
		public LayerC(Bitmap bmp, Color transparent)
		{
			dots = new Color[bmp.Width, bmp.Height];
			dots_width = bmp.Width;
			dots_height = bmp.Height;
			this.transparent = transparent;
			for (int x = 0; x < dots_width; x++)
			{
				for (int y = 0; y < dots_height; y++)
				{
					// The colours are copied pixel by pixel from the bitmap, so the layer keeps
					// the bitmap's size; the transparent colour is stored but not applied here.
					dots[x, y] = bmp.GetPixel(x, y);
				}
			}
			aa_dots = new Color[dots_width, dots_height];
			dotIsWritten = new bool[dots_width, dots_height];
		}
		///<summary>
		///このレイヤをBitmap型に変換して返す
		///</summary>
		public Bitmap getBitmap()
		{
			// The new bitmap has the layer's size, and each dot is written to the same x, y.
			Bitmap bmp = new Bitmap(dots_width, dots_height);
			for (int x = 0; x < dots_width; x++)
			{
				for (int y = 0; y < dots_height; y++)
				{
					bmp.SetPixel(x, y, dots[x, y]);
				}
			}
			return bmp;
		}

		///<summary>
		///線を描く
		///</summary>
		public Rectangle DrawLine(Color c, Point startP, Point endP, int width, bool IsPENMODE_LINE, DrawLinePenKind dlpk, bool antialiasing)
		{
			Rectangle rect;
			// Only CIRCLE_FILL draws anything; any other pen kind leaves the dots untouched and
			// yields an empty rectangle.
			switch (dlpk)
			{
				case DrawLinePenKind.CIRCLE_FILL:
					rect = DrawLine_CIRCLE_FILL(c, startP, endP, width, IsPENMODE_LINE);
					break;
				default:
					rect = new Rectangle(0, 0, 0, 0);
					break;
			}
			// Smoothing covers only the returned rectangle, so an empty rectangle makes it a
			// no-op.
			if (antialiasing)
				AntiAliasing(rect);
			return rect;
		}

		// 以下はDrawLinePenKindの実装を細かくわける

		///<summary>
		///DrawLinePenKind.CIRCLE_FILLを実現する
		///</summary>
		private Rectangle DrawLine_CIRCLE_FILL(Color c, Point startP, Point endP, int width, bool IsPENMODE_LINE)
		{
			return DrawLine_UNFIX_RECTANGLE_FILL_AND_CIRCLE_FILL(c, startP, endP, width, IsPENMODE_LINE, DrawLinePenKind.CIRCLE_FILL);
		}

		///<summary>
		///DrawLinePenKind.UNFIX_RECTANGLE_FILLとDrawLinePenKind.CIRCLE_FILLを実現する
		///</summary>
		private Rectangle DrawLine_UNFIX_RECTANGLE_FILL_AND_CIRCLE_FILL(Color c, Point startP, Point endP, int width, bool IsPENMODE_LINE, DrawLinePenKind dlpk)
		{
			// A zero-length segment returns an empty rectangle before getPerpendicularPoints would
			// divide by a zero length.
			double xDiff = endP.X - startP.X;
			double yDiff = endP.Y - startP.Y;
			if (xDiff == 0 && yDiff == 0)
			{
				return new Rectangle(0, 0, 0, 0);
			}


			// S holds the two corners at startP, each offset by width / 2 across the line; E holds
			// the matching pair at endP, so S[0], E[0], E[1], S[1] go around the stroke rectangle.
			PointF[] S = getPerpendicularPoints(startP, startP, endP, width);
			PointF A = new PointF(endP.X, endP.Y);
			PointF[] E = getPerpendicularPoints(A, startP, endP, width);

			// Sと、Eを結ぶように四角を描く。幅はwidth。

			// まずは四角を囲む最小矩形の座標をもとめる
			int min_x = ((int)Math.Min(S[0].X, Math.Min(S[1].X, Math.Min(E[0].X, E[1].X)))) - width / 2;
			// The corner extremes are widened by width / 2 on every side so the round end caps
			// fit. Example: startP (10,10), endP (20,10), width 4 gives S = (10,8),(10,12) and E =
			// (20,8),(20,12), so x runs from 8 to 22 and y from 6 to 14.
			int max_x = ((int)Math.Max(S[0].X, Math.Max(S[1].X, Math.Max(E[0].X, E[1].X)))) + width / 2;

			int min_y = ((int)Math.Min(S[0].Y, Math.Min(S[1].Y, Math.Min(E[0].Y, E[1].Y)))) - width / 2;
			int max_y = ((int)Math.Max(S[0].Y, Math.Max(S[1].Y, Math.Max(E[0].Y, E[1].Y)))) + width / 2;

			// Marks from earlier strokes are cleared across the whole box first, so they cannot
			// make this stroke skip a dot.
			for (int x = min_x; x <= max_x; x++)
			{
				for (int y = min_y; y <= max_y; y++)
				{
					setDotIsWrittenFalse(x, y);
				}
			}

			for (int x = min_x; x <= max_x; x++)
			{
				for (int y = min_y; y <= max_y; y++)
				{
					// Dots outside the layer read as not written, so they are still tested;
					// dotOverWrite then ignores them.
					if (DotIsWritten(x, y) == false)
					{
						bool IsABSOLUTELY_INCLUDE = false;
						switch (dlpk)
						{
							case DrawLinePenKind.UNFIX_RECTANGLE_FILL:
								IsABSOLUTELY_INCLUDE = isInclude(x, y, S, E);
								break;
							case DrawLinePenKind.CIRCLE_FILL:
								// The cap test uses the fact that the sum of squared distances to
								// two points width apart is at most width squared exactly when the
								// point lies within width / 2 of their midpoint. That midpoint is
								// startP or endP, so each cap is a disc of radius width / 2 around
								// its end.
								IsABSOLUTELY_INCLUDE = isInclude(x, y, S, E) || (
									(x - S[0].X) * (x - S[0].X) + (y - S[0].Y) * (y - S[0].Y) +
									(x - S[1].X) * (x - S[1].X) + (y - S[1].Y) * (y - S[1].Y)
									<= width * width)
									||
									(
									(x - E[0].X) * (x - E[0].X) + (y - E[0].Y) * (y - E[0].Y) +
									(x - E[1].X) * (x - E[1].X) + (y - E[1].Y) * (y - E[1].Y)
									<= width * width);
								break;
						}
						if (IsABSOLUTELY_INCLUDE)
						{
							dotOverWrite(x, y, c);
							setDotIsWrittenTrue(x, y);
						}
					}
				}
			}

			// Width and height add 1 because min and max are both inclusive, so rect.Right equals
			// max_x + 1 and the smoothing loops, which stop before Right, still reach max_x.
			Rectangle rect = new Rectangle(min_x, min_y, max_x - min_x + 1, max_y - min_y + 1);
			return rect;
		}

		///<summary>
		///線のアンチエイリアス用
		///</summary>
		private void AntiAliasing(Rectangle rect)
		{
			AntiAliasing1(rect);
		}

		///<summary>
		/// アンチエイリアス(1度考えたアルゴリズム)
		/// 1. まず領域を求める
		/// 2. aa_dotsを初期化
		/// 3. ドットがdrawLineで「描かれていない」、「描かれた」の二つに分ける
		/// 4. もし「描かれていない」をアンチエイリアスすると、白線が出来てしまう
		/// 5. よって、ドットのあるところだけアンチエイリアスする
		/// → これでアルゴリズムが出来た
		///</summary>
		private void AntiAliasing1(Rectangle rect)
		{
			// First pass: dots is only read and results go into aa_dots, so a dot blurred earlier
			// never feeds into its neighbours' blends. Dots of the rectangle outside the layer are
			// skipped.
			for(int px=rect.Left;px<rect.Right;px++)
			{
				if (px < 0)
					continue;
				if (px > dots_width - 1)
					continue;
				for (int py = rect.Top; py < rect.Bottom; py++)
				{
					if (py < 0)
						continue;
					if (py > dots_height - 1)
						continue;

					int x0 = px;
					int y0 = py;
					// At the layer's edge, a missing neighbour is clamped to the nearest valid dot
					// in that direction, so the dot itself stands in for it.
					int x1 = px - 1; if (x1 < 0) x1 = 0;
					int y1 = py;
					int x2 = px + 1; if (x2 > dots_width - 1) x2 = dots_width - 1;
					int y2 = py;
					int x3 = px;
					int y3 = py - 1; if (y3 < 0) y3 = 0;
					int x4 = px;
					int y4 = py + 1; if (y4 > dots_height - 1) y4 = dots_height - 1;

					// Every dot in the rectangle gets an aa_dots value, either blended or a plain
					// copy, so the second pass can copy all of them back.
					bool need = IsNeedAntialiasing1(x0,y0,x1,y1,x2,y2,x3,y3,x4,y4);
					CalcAntiAliasing1(x0,y0,x1,y1,x2,y2,x3,y3,x4,y4,need);
				}
			}
			
			// Second pass: the finished aa_dots values replace the dots over the same clipped
			// rectangle.
			for (int px = rect.Left; px < rect.Right; px++)
			{
				if (px < 0)
					continue;
				if (px > dots_width - 1)
					continue;
				for (int py = rect.Top; py < rect.Bottom; py++)
				{
					if (py < 0)
						continue;
					if (py > dots_height - 1)
						continue;
					SetAntiAliasing(px, py);
				}
			}
		}
		///<summary>
		///必要なアンチエイリアスかどうかの判定
		///</summary>
		private bool IsNeedAntialiasing1(int px,int py,int plx,int ply,int prx,int pry,int pux,int puy,int pdx,int pdy)
		{
			// Blending is skipped when both horizontal neighbours match the centre, or when both
			// vertical ones do, so a dot is blurred only if it differs from at least one neighbour
			// along each axis.
			bool need = true;
			if (!IsMuchDifference1(px, py, plx, ply) && !IsMuchDifference1(px, py, prx, pry))
				need = false;
			if (!IsMuchDifference1(px, py, pux, puy) && !IsMuchDifference1(px, py, pdx, pdy))
				need = false;
			return need;
		}
		///<summary>
		///必要なアンチエイリアスかどうかの判定用
		///</summary>
		private bool IsMuchDifference1(int px,int py,int x,int y)
		{
			// Two colours count as different when any one channel, alpha included, differs by more
			// than 5; a difference of exactly 5 counts as equal.
			int diffH = 5; // 5ぐらいがいいと思う
			bool much = false;
			if (Math.Abs(dots[px, py].A - dots[x, y].A) > diffH ||
				Math.Abs(dots[px, py].R - dots[x, y].R) > diffH ||
				Math.Abs(dots[px, py].G - dots[x, y].G) > diffH ||
				Math.Abs(dots[px, py].B - dots[x, y].B) > diffH)
			{
				much = true;
			}
			return much;
		}
		///<summary>
		///アンチエイリアスのアルゴリズム
		///</summary>
		private void CalcAntiAliasing1(int px, int py, int plx, int ply, int prx, int pry, int pux, int puy, int pdx, int pdy, bool need)
		{
			// center,left,right,up,downの割合はwRatio：1：1：1：1
			if (need)
			{
				int wRatio = 5;
				// Each channel is the centre weighted 5 plus the four neighbours, divided by 9
				// with integer truncation. Example: centre alpha 255 with neighbour alphas 0, 0,
				// 255, 255 gives (1275 + 510) / 9 = 198.
				int newA = (dots[px, py].A * wRatio + dots[plx, ply].A + dots[prx, pry].A + dots[pux, puy].A + dots[pdx, pdy].A) / (wRatio + 4);
				int newR = (dots[px, py].R * wRatio + dots[plx, ply].R + dots[prx, pry].R + dots[pux, puy].R + dots[pdx, pdy].R) / (wRatio + 4);
				int newG = (dots[px, py].G * wRatio + dots[plx, ply].G + dots[prx, pry].G + dots[pux, puy].G + dots[pdx, pdy].G) / (wRatio + 4);
				int newB = (dots[px, py].B * wRatio + dots[plx, ply].B + dots[prx, pry].B + dots[pux, puy].B + dots[pdx, pdy].B) / (wRatio + 4);
				aa_dots[px, py] = Color.FromArgb(newA, newR, newG, newB);
			}
			else
			{
				// An unblended dot is copied as is, so the copy-back pass leaves it unchanged.
				int newA = dots[px, py].A;
				int newR = dots[px, py].R;
				int newG = dots[px, py].G;
				int newB = dots[px, py].B;
				aa_dots[px, py] = Color.FromArgb(newA, newR, newG, newB);
			}
		}
		///<summary>
		///アンチエイリアスのセット
		///</summary>
		private void SetAntiAliasing(int px, int py)
		{
			// No bounds check here; both callers clip px and py to the layer first.
			dots[px, py] = aa_dots[px, py];
		}

		///<summary>
		///(p.X,p.Y)とstartPを結んでいるlineと垂直に交わっているような線にある左上と右下の点  と、(p.X,p.Y)とendPを結んでいるlineと垂直に交わっているような線にある左上と右下の点
		///を見つけたい。
		///</summary>
		private PointF[] getPerpendicularPoints(PointF p, PointF startP, PointF endP, int width)
		{
			PointF[] points = new PointF[2];

			// length is only used in the general branch; both DrawLine paths reject a zero-length
			// segment before calling this.
			double xDiff = endP.X - startP.X;
			double yDiff = endP.Y - startP.Y;
			double length = Math.Sqrt(xDiff * xDiff + yDiff * yDiff);

			// For a vertical or horizontal segment, the two points are offset straight across by
			// width / 2, avoiding the division.
			if (startP.X == endP.X)
			{
				points[0].X = p.X - (float)width / 2;
				points[1].X = p.X + (float)width / 2;
				points[0].Y = p.Y;
				points[1].Y = p.Y;
			}
			else if (startP.Y == endP.Y)
			{
				points[0].X = p.X;
				points[1].X = p.X;
				points[0].Y = p.Y - (float)width / 2;
				points[1].Y = p.Y + (float)width / 2;
			}
			else
			{
				// In general the unit normal (yDiff, -xDiff) / length is scaled by width / 2.
				// Example: start (0,0), end (3,4), width 10 gives length 5 and offsets of plus and
				// minus (4, -3), so the two points are 10 apart.
				points[0].X = (float)(p.X + yDiff / length * width / 2.0);
				points[0].Y = (float)(p.Y - xDiff / length * width / 2.0);
				points[1].X = (float)(p.X - yDiff / length * width / 2.0);
				points[1].Y = (float)(p.Y + xDiff / length * width / 2.0);
			}

			return points;

		}
		///<summary>
		///DrawLineで書いたかどうかの判定用
		///</summary>
		private void setDotIsWrittenFalse(int x, int y)
		{
			// Out-of-layer coordinates are ignored, because the stroke's bounding box can extend
			// past the edges.
			if (x < 0)
				return;
			if (x > dots_width - 1)
				return;
			if (y < 0)
				return;
			if (y > dots_height - 1)
				return;
			dotIsWritten[x, y] = false;
		}
		///<summary>
		///DrawLineで書いたかどうかの判定用
		///</summary>
		private void setDotIsWrittenTrue(int x, int y)
		{
			if (x < 0)
				return;
			if (x > dots_width - 1)
				return;
			if (y < 0)
				return;
			if (y > dots_height - 1)
				return;
			dotIsWritten[x, y] = true;
		}
		///<summary>
		///DrawLineで書いたかどうかの判定
		///</summary>
		private bool DotIsWritten(int x, int y)
		{
			// Returns false outside the layer, so DrawLine still tests those dots.
			if (x < 0)
				return false;
			if (x > dots_width - 1)
				return false;
			if (y < 0)
				return false;
			if (y > dots_height - 1)
				return false;
			return dotIsWritten[x, y];
		}

		///<summary>
		///(x,y)が二つの矩形に含まれているかどうか。
		///startpointsに矩形を2つ入れてください
		///</summary>
		private bool isInclude(int x, int y, PointF[] startpoints, PointF[] endpoints)
		{
			bool IsABSOLUTELY_INCLUDE = false;
			// Each call tests the angle at one corner between its two neighbouring corners, S[1]
			// and E[0]. Doing this at opposite corners S[0] and E[1] cuts the plane down to the
			// rectangle itself.
			if (isInclude(x, y, startpoints[0], startpoints[1], endpoints[0]) &&
				isInclude(x, y, endpoints[1], startpoints[1], endpoints[0]))
			{
				IsABSOLUTELY_INCLUDE = true;
			}
			return IsABSOLUTELY_INCLUDE;
		}

		///<summary>
		///(x,y)がoを通りp1とp2で作られる矩形に含まれているか
		///</summary>
		private bool isInclude(int x, int y, PointF o, PointF p1, PointF p2)
		{
			// o + t1(p1-o) + t2(p2-o)
			// (x,y) = o + t1(p1-o) + t2(p2-o)
			// (x-Sx,y-Sy) = t1(p1-o) + t2(p2-o)

			bool IsABSOLUTELY_INCLUDE = false;

			// All vectors are taken relative to corner o. The dot is inside the angle when the
			// cross products p1×p2, p1×s and s×p2 share a sign, with zero allowed, so dots on an
			// edge count as inside.
			PointF vector_s = new PointF(x - o.X, y - o.Y);
			PointF vector_p1 = new PointF(p1.X - o.X, p1.Y - o.Y);
			PointF vector_p2 = new PointF(p2.X - o.X, p2.Y - o.Y);

			double vector_p1_length = Math.Sqrt((double)vector_p1.X * (double)vector_p1.X + (double)vector_p1.Y * (double)vector_p1.Y);
			double vector_p2_length = Math.Sqrt((double)vector_p2.X * (double)vector_p2.X + (double)vector_p2.Y * (double)vector_p2.Y);


			// A zero-length edge vector defines no angle, so the dot is reported outside.
			if (vector_p1_length == 0 && vector_p2_length == 0) // じゃあ明らかにソトだろ・・
			{
				// out
				IsABSOLUTELY_INCLUDE = false;
			}
			else if (vector_p1_length == 0) // じゃあ明らかにソトだろ・・
			{
				// out
				IsABSOLUTELY_INCLUDE = false;
			}
			else if (vector_p2_length == 0) // じゃあ明らかにソトだろ・・
			{
				// out
				IsABSOLUTELY_INCLUDE = false;
			}
			else if (crossProduct(vector_p1, vector_p2) >= 0 &&
						crossProduct(vector_p1, vector_s) >= 0 &&
						crossProduct(vector_s, vector_p2) >= 0) // sがp1とp2の間ならばおｋ
			{
				// in
				IsABSOLUTELY_INCLUDE = true;
			}
			else if (crossProduct(vector_p1, vector_p2) <= 0 &&
						crossProduct(vector_p1, vector_s) <= 0 &&
						crossProduct(vector_s, vector_p2) <= 0) // sがp1とp2の間ならばおｋ
			{
				// in
				IsABSOLUTELY_INCLUDE = true;
			}

			return IsABSOLUTELY_INCLUDE;
		}
		///<summary>
		///外積を求める
		///</summary>
		private float crossProduct(PointF p1, PointF p2)
		{
			// Positive when p2 lies counter-clockwise of p1 in the usual maths orientation,
			// negative when clockwise, zero when they are parallel.
			return (p1.X) * (p2.Y) - (p2.X) * (p1.Y);
		}

		///<summary>
		///dotを上書きする
		///</summary>
		private void dotOverWrite(int x, int y, Color c)
		{
			// Dots outside the layer are dropped here; otherwise SetDot would clamp them and paint
			// the layer's border.
			if (x < 0)
				return;
			if (x > dots_width - 1)
				return;
			if (y < 0)
				return;
			if (y > dots_height - 1)
				return;
			SetDot(x, y, c);
		}

		///<summary>
		///本当は良くない。dots[,]を直接いじるようにしてください
		///</summary>
		public void SetDot(int x, int y, Color c)
		{
			// Out-of-range coordinates are clamped to the nearest edge rather than rejected, so
			// SetDot(-3, 5, c) writes dots[0, 5].
			if (x < 0)
				x = 0;
			if (x > dots_width - 1)
				x = dots_width - 1;
			if (y < 0)
				y = 0;
			if (y > dots_height - 1)
				y = dots_height - 1;
			dots[x, y] = c;
		}

		///<summary>
		///本当は良くない。dots[,]を直接いじるようにしてください
		///</summary>
		public Color getDot(int x, int y)
		{
			// Unlike SetDot, reading outside the layer throws instead of clamping.
			if (x < 0)
				throw new Exception();
			if (x > dots_width - 1)
				throw new Exception();
			if (y < 0)
				throw new Exception();
			if (y > dots_height - 1)
				throw new Exception();
			return dots[x, y];
		}

		#region リソース用定数？

		///<summary>
		///DrawLine関数に入れる列挙型変数
		///</summary>
		public enum DrawLinePenKind
		{
			/// <summary>
			/// Of these values, DrawLine acts only on CIRCLE_FILL, and the rectangle helper
			/// additionally knows UNFIX_RECTANGLE_FILL.
			/// </summary>
			FIX_SQUARE_FILL,
			///<summary>
			///パターン： □
			///</summary>

			UNFIX_RECTANGLE_FILL,
			///<summary>
			///パターン：  末端の線の進行方向のところが水平軸か垂直軸になるように回転する（回転しないかもしれないからパターンって呼ぶ）
			///</summary>
			CIRCLE_FILL,
			///<summary>
			///パターン：STARTとENDに円をおく
			///</summary>
			FUNNY_BUG_UNFIX_RECTANGLE_FILL,
			///<summary>
			///パターン：  バグによりたこ焼きライクになる　□
			///</summary>
			FUNNY_BUG2_UNFIX_RECTANGLE_FILL,
			///<summary>
			///パターン：ときどき　末端の線の進行方向のところが水平軸か垂直軸になるように回転する
			///</summary>
			FUNNY_BUG2B_UNFIX_RECTANGLE_FILL,
			///<summary>
			///パターン：終わりっこあり
			///</summary>
			CIRCLE_RANDOM_DOT_CONC,
			///<summary>
			///パターン：点いっぱい
			///</summary>
			CIRCLE_RANDOM_DOT_MID,
			///<summary>
			///パターン：点少し
			///</summary>
			CIRCLE_RANDOM_DOT_SPARSE,
			///<summary>
			///ユーザ最強の定数
			///</summary>
			USER_PEN_KIND_METHOD1,
			///<summary>
			///ユーザ最強の定数2
			///</summary>
			USER_PEN_KIND_METHOD2
		}
		#endregion
	}
}
