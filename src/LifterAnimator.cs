using UnityEngine;

/// <summary>
/// Bu script, garajda lifter isimli aracın cranının kanca bölümünün hareketlerini kontrol eder.
/// </summary>

    public class LifterAnimator : MonoBehaviour
    {
        public static LifterAnimator instance;

        private Animator anim;
        private RCC_Camera maincam;

        private void Awake() // Cranın kanca hareketlerinin setlemesini yapar
        {
            // The hook camera starts off and is only switched on by CameraControllerOn.
            lifterCame.gameObject.SetActive(false); // Cranı kamerasını deaktif eder
            // The most recently awakened lifter becomes the shared instance.
            instance = this;
            anim = GetComponent<Animator>();           
        }

        void Start() // Cranı oynatken kullanılacak olan ui elemanlarını ve kamerasını yönetir.
        {
            UIManager.instance.LeftButtonsON();
            maincam = GameObject.FindGameObjectWithTag("RCCCamera").GetComponent<RCC_Camera>();             
            // The main vehicle camera now follows the lifter.
            maincam.playerCar = transform;                  
        }
                     
        public Camera lifterCame;
        public void CameraControllerOn() {lifterCame.gameObject.SetActive(true);}
        public void CameraControllerOff() {lifterCame.gameObject.SetActive(false);}
        /// <summary>
        /// The name must match a trigger parameter in this object's Animator.
        /// </summary>
        public void AnimTrigger(string trigger){anim.SetTrigger(trigger);}
      
        void Update() {}
    }
