using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lets clicks through only where the sprite's pixel alpha exceeds 0.1, so transparent corners of
/// the image don't trigger the button.
/// </summary>
public class AlphaButtonClickMask : MonoBehaviour, ICanvasRaycastFilter
{
	protected Image _image ;

	public void Start()
    {
		_image = GetComponent<Image> ();
		
		Texture2D _tex = _image.sprite.texture;
		bool fail = false;
		if (_tex != null)
		{
			try
			{
				// Called only to test the texture; Unity throws when the texture isn't marked
				// readable, and the pixel lookups below would then fail too.
				_tex.GetPixels32();
			}catch(UnityException e){
				
				Debug.LogError(e.Message);
				fail = true;
			}
		}else{
			fail = true;
		}
		if (fail)
		{
			Debug.LogError("This script need an Image with a readbale Texture2D to work."); 
		}
    }

	public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
	{
		Vector2 local;

		//Get the local position
		RectTransformUtility.ScreenPointToLocalPointInRectangle(_image.rectTransform, sp, eventCamera, out local);

		//Normalize the local position from the rect's corner, whatever its pivot (obtaining a range between 0-1)
		Vector2 normalized = new Vector2((local.x-_image.rectTransform.rect.x)/_image.rectTransform.rect.width, (local.y-_image.rectTransform.rect.y)/_image.rectTransform.rect.height);

		//Get the pixel position inside the sprite
		Vector2 pixel = new Vector2(_image.sprite.rect.x + (normalized.x * _image.sprite.rect.width), _image.sprite.rect.y + (normalized.y * _image.sprite.rect.height));

		//Obtain the final position in the texture
		pixel.x  /= _image.sprite.texture.width;
		pixel.y  /= _image.sprite.texture.height;

		// GetPixelBilinear expects UV coordinates, so the pixel position is divided by the texture
		// size first.
		Color color = _image.sprite.texture.GetPixelBilinear (pixel.x ,pixel.y);

		//Check the alpha color. Note thant if your texture Format doesn't have alpha, this will always return true.
		return (color.a > 0.1f);
	}
}
