Shader "Hidden/Huse"
{
	Properties
	{
		_BlurOffsets ("", Vector) = (4, 4, 0, 0)
	}
	SubShader
	{
		Pass
		{
			ZTest Always Cull Off ZWrite Off
			CGPROGRAM
			#pragma vertex vert_img
			#pragma fragment frag
			#include "UnityCG.cginc"
			sampler2D _MainTex;
			float4 _MainTex_TexelSize;
			float4 _BlurOffsets;

			fixed4 frag (v2f_img i) : SV_Target
			{
				float2 o = _BlurOffsets.xy * _MainTex_TexelSize.xy, p = float2(o.x, -o.y);
				return (tex2D(_MainTex, i.uv + o) + tex2D(_MainTex, i.uv - o) + tex2D(_MainTex, i.uv + p) + tex2D(_MainTex, i.uv - p)) / 4;
			}
			ENDCG
		}
	}
}
