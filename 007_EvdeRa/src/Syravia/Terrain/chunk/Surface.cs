/*
 * A value type that describes a surface by texture index, material code and hue, with equality
 * over all three fields and a visibility test based on the texture's sign.
 */
using UnityEngine;

namespace Syravia.Terrain.chunk {
	public struct Surface
	{
		
		/// <summary>
		/// Material codes that can be stored in Material; the struct itself never checks that a
		/// value is one of these.
		/// </summary>
		public static readonly byte  OPAQUEMAT = 0;
		public static readonly byte  LIQUIDMAT = 1; 
		public static readonly byte  TRANSPARENTMAT = 2;
        public static readonly byte  SHAPEDMAT = 3; 
		
		public static readonly Surface Unknown = new Surface( -2, 0 );
		/// <summary>
		/// OCLUDED and NONE hold identical values, so == cannot tell them apart.
		/// </summary>
		public static readonly Surface OCLUDED = new Surface( -1, 0 );
		public static readonly Surface NONE = new Surface( -1, 0 );
		
		public readonly short Texture;
		
		public readonly byte Material;

		/// <summary>
		/// Unlike Texture and Material, Hue is not readonly.
		/// </summary>
		public byte Hue;
		
		public Surface( short texture, byte material, byte hue ) {
			Texture = texture;
			Material = material;
			Hue = hue;
		}
		
		public Surface( short texture, byte material ) {
			Texture = texture;
			Material = material;
			Hue = 0;
		}
		
		public override bool Equals(object obj)
	    {
	        if (!(obj is Surface)) 
	        {
	        	return false;
	        }
	        
	        Surface other = (Surface)obj;
	        
	        return Texture == other.Texture && Material == other.Material && Hue == other.Hue;
	    }
	
	
	    public override int GetHashCode()
	    {
	        // Example: texture 1, material 2 and hue 3 give 342231 + 1891678 + 93 = 2234002.
	        return (Texture * 342231) + (Material * 945839) + (Hue * 31);
	    }
	    
	    public bool Visible 
		{
			get
			{
	    		// The sentinels use negative textures, so Unknown (-2) and NONE/OCLUDED (-1) are
	    		// never visible.
	    		return Texture >= 0;
			}
		}
		
		public static bool operator == ( Surface x, Surface y ) 
		{
			return x.Texture == y.Texture && x.Material == y.Material && x.Hue == y.Hue;
		}
		
		public static bool operator != ( Surface x, Surface y )
		{
			return !(x == y);
		}
		
	}
}
