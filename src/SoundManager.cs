using UnityEngine;

// DescripciÛn: Script que crea un llamado a la pista de audio para cada evento en el proyecto 
[System.Serializable]
public class SoundManager : MonoBehaviour {
		public AudioClip fireSound1; 						// AsignaciÛn de va de audio 1
		public AudioClip fireSound2; 						// AsignaciÛn de va de audio 2
		public AudioClip fireSound3; 						// AsignaciÛn de va de audio 3
		public AudioClip fireSound4; 						// AsignaciÛn de va de audio 4
		public AudioClip fireSound5; 						// AsignaciÛn de va de audio 5
		public AudioClip fireSound6; 						// AsignaciÛn de va de audio 6
		public AudioClip buttonSound;						// AsignaciÛn de va de audio 7
		public AudioClip muereSound;						// AsignaciÛn de va de audio 8
		public AudioClip timeSound;							// AsignaciÛn de va de audio 9
		public AudioClip risaSound;							// AsignaciÛn de va de audio 10
	
					// Zona temporizador.
		
		public void PlayRisaSound(){						// Metodo para activar risa final
		
			// PlayOneShot lets this clip overlap others already playing on the same source.
			GetComponent<AudioSource>().PlayOneShot(risaSound);			// se escoge la fuente de audio
			
		}
		
		/// <summary>
		/// Plays the time clip; callers decide when it sounds.
		/// </summary>
		public void PlayTimeSound(){						// Metodo para activar el audio de tiempo		
			
			GetComponent<AudioSource>().PlayOneShot(timeSound); 		// se escoge la fuente de audio	
			
		}
			
					// Zona botones.
		
		public void PlayButtonSound(){						// Metodo para activar el audio de boton
			
			GetComponent<AudioSource>().PlayOneShot(buttonSound);		// se escoge la fuente de audio
			
		}
		
					// Zona player muere.
		
		public void PlayMuereSound(){						// Metodo para activar muerte de player
			GetComponent<AudioSource>().PlayOneShot(muereSound);		// se escoge la fuente de audio
		}
		
		 	// Zona disparos enemigos.
		
		public void PlayFireSound1(){						// Metodo para activar fuente de audio de disparo 1
			GetComponent<AudioSource>().PlayOneShot(fireSound1);		// se escoge la fuente de audio
		}
		
		public void PlayFireSound2(){						// Metodo para activar fuente de audio de disparo 2
			GetComponent<AudioSource>().PlayOneShot(fireSound2);		// se escoge la fuente de audio
		}
		
		public void PlayFireSound3(){						// Metodo para activar fuente de audio de disparo 3
			GetComponent<AudioSource>().PlayOneShot(fireSound3);		// se escoge la fuente de audio
		}
		
		public void PlayFireSound4(){						// Metodo para activar fuente de audio de disparo 4
			GetComponent<AudioSource>().PlayOneShot(fireSound4);		// se escoge la fuente de audio
		}
		
		public void PlayFireSound5(){						// Metodo para activar fuente de audio de disparo 5
			GetComponent<AudioSource>().PlayOneShot(fireSound5);		// se escoge la fuente de audio
		}
		
		public void PlayFireSound6(){						// Metodo para activar fuente de audio de disparo 6
			GetComponent<AudioSource>().PlayOneShot(fireSound6);		// se escoge la fuente de audio
		}
	}
