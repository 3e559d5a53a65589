/*
 * Packs four 4-bit light levels (R, G, B and S, each 0 to 15) into one ushort, with R in the top
 * nibble and S in the bottom. Accessors shift and mask that value. Comparisons and max work
 * channel by channel, and both subtraction operators clamp each channel at zero.
 */
using System;


namespace Syravia.Terrain.chunk{

	public struct BlockLight{
		public const byte MAX=15;
		public const byte MIN=0;
		
		public static readonly BlockLight OPAQUE=new BlockLight(15,15,15,15);
		public static readonly BlockLight TRANSPARENT=new BlockLight(0,0,0,0);
		public static readonly BlockLight DARK=new BlockLight(0,0,0,0);
		
		public ushort packedLight;
		
		public BlockLight(byte r,byte g,byte b,byte s){
			// For example r=15, g=0, b=0, s=3 packs to 0xF003.
			packedLight=(ushort)((r<<12)|(g<<8)|(b<<4)|s);
		}
		
		
		
		
		/// <summary>
		/// Index operator.
		/// 0 for R, 1 for G,2 for B, 3 for S.
		/// </summary>
		public byte this[int key]{
			get{
				// The shift is 12 minus four times key, so key 2 shifts by 4 and masks out B.
				return (byte)((packedLight>>(12-(key<<2)))&0x0f);
			}
			set{
				// tmp marks the target nibble; clearing it before OR-ing in the new value leaves
				// the other three channels unchanged.
				int tmp=0x0f<<(12-(key<<2));
				packedLight=(ushort)((packedLight&~tmp)|(value<<(12-(key<<2))));
			}
		}
		
		public byte R{
			get{
				return (byte)(packedLight>>12);
			}
			set{
				packedLight=(ushort)((packedLight&0x0fff)|(value<<12));
			}
		}
		public byte G{
			get{
				return (byte)((packedLight>>8)&0x0f);
			}
			set{
				packedLight=(ushort)((packedLight&0xf0ff)|(value<<8));
			}
		}
		public byte B{
			get{
				return (byte)((packedLight>>4)&0x0f);
			}
			set{
				packedLight=(ushort)((packedLight&0xff0f)|(value<<4));
			}
		}
		public byte S{
			get{
				return (byte)(packedLight&0x0f);
			}
			set{
				packedLight=(ushort)((packedLight&0xfff0)|value);
			}
		}

		/// <summary>
		/// Result=any channel of this is greater than 1.
		/// </summary>
		public bool canSpread(){
			// 0xEEEE drops the low bit of each nibble, so a channel of 1 (0001) gives zero while 2
			// (0010) survives.
			return (packedLight&0xEEEE)!=0;
		}
		
		/// <summary>
		/// Result=this.GE(o)
		/// </summary>
		public bool AllGE(BlockLight o){
			return this.R>=o.R&&this.G>=o.G && this.B>=o.B && this.S>=o.S;
		}

		/// <summary>
		/// Result=this.gt(o)
		/// </summary>
		public bool AnyG(BlockLight o){
			return this.R>o.R || this.G>o.G || this.B>o.B || this.S>o.S;
		}

		/// <summary>
		/// Result=this.GE(o)
		/// </summary>
		public bool AnyGE(BlockLight o){
			return this.R>=o.R || this.G>=o.G || this.B>=o.B || this.S>=o.S;
		}		
		
		
		
		/// <summary>
		/// Clone the max of this and l.
		/// </summary>
		public BlockLight max(BlockLight l){
			return new BlockLight((R<l.R)?l.R:R,(G<l.G)?l.G:G,(B<l.B)?l.B:B,(S<l.S)?l.S:S);
		}
		
		
		public override bool Equals(object obj)
		{
			return this==(BlockLight)obj;
		}

		public override int GetHashCode()
		{
			// The packed value is the hash, so it agrees with operator==, which compares the same
			// field.
			return packedLight;
		}



		public static bool operator== (BlockLight l,BlockLight r){
			return l.packedLight==r.packedLight;
		}
		
		public static BlockLight operator- (BlockLight l1,BlockLight l2){
			// Differences are taken as int so a negative result can be clamped to 0 instead of
			// wrapping; for example, R 3 minus R 5 gives 0.
			int r=l1.R-l2.R;
			int g=l1.G-l2.G;
			int b=l1.B-l2.B;
			int s=l1.S-l2.S;

			if (r<0)
				r=0;
			if (g<0)
				g=0;
			if (b<0)
				b=0;
			if (s<0)
				s=0;

			return new BlockLight((byte)r,(byte)g,(byte)b,(byte)s);
		}

		/// <summary>
		/// Lowers every channel by the same step, so (15,2,0,7) minus 3 gives (12,0,0,4).
		/// </summary>
		public static BlockLight operator- (BlockLight l1,int step){
			int r=l1.R-step;
			int g=l1.G-step;
			int b=l1.B-step;
			int s=l1.S-step;
			
			if (r<0)
				r=0;
			if (g<0)
				g=0;
			if (b<0)
				b=0;
			if (s<0)
				s=0;
			
			return new BlockLight((byte)r,(byte)g,(byte)b,(byte)s);
		}

		public static bool operator!= (BlockLight l,BlockLight r){
			return !(l==r);
		}
	}
}
