using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Static wrappers over DOTween shortcuts. Each one starts a tween on the given target and runs the
/// optional callback once that tween completes. The tween itself is not returned, so callers cannot
/// pause, chain or kill it by reference.
/// </summary>
public class DOTweenUtils {

        /// <summary>
        /// Kills every tween whose target is this transform, without completing them, so their
        /// completion callbacks do not run.
        /// </summary>
        public static void Kill( Transform t ) {
            t.DOKill();
        }
        /// <summary>
        /// The null check inside the lambda lets callers omit the callback. Every wrapper below
        /// repeats this pattern.
        /// </summary>
        public static void MoveTo( Transform t, Vector3 endValue, float duration, Ease easeType, Action finishCallback = null ) {
            t.DOMove( endValue, duration ).SetEase( easeType ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        public static void LocalMoveTo( Transform t, Vector3 endValue, float duration, Ease easeType, Action finishCallback = null ) {
            t.DOLocalMove( endValue, duration ).SetEase( easeType ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        public static void LocalMoveX( Transform t, float endValue, float duration, Ease easeType, Action finishCallback = null ) {
            t.DOLocalMoveX( endValue, duration ).SetEase( easeType ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        public static void LocalMoveY( Transform t, float endValue, float duration, Ease easeType, Action finishCallback = null ) {
            t.DOLocalMoveY( endValue, duration ).SetEase( easeType ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        /// <summary>
        /// Tweens the anchored position in the parent's UI space, not the world position.
        /// </summary>
        public static void AnchorY( RectTransform t, float endValue, float duration, Ease easeType, Action finishCallback = null ) {
            t.DOAnchorPosY( endValue, duration ).SetEase( easeType ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        public static void AnchorX( RectTransform t, float endValue, float duration, Ease easeType, Action finishCallback = null ) {
            t.DOAnchorPosX( endValue, duration ).SetEase( easeType ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        public static void Scale( Transform t, Vector3 endValue, float duration, Ease easeType, Action finishCallback = null ) {
            t.DOScale( endValue, duration ).SetEase( easeType ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        public static void ScaleX( Transform t, float endValue, float duration, Ease easeType, Action finishCallback = null ) {
            t.DOScaleX( endValue, duration ).SetEase( easeType ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        public static void ScaleY( Transform t, float endValue, float duration, Ease easeType, Action finishCallback = null ) {
            t.DOScaleY( endValue, duration ).SetEase( easeType ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        /// <summary>
        /// FastBeyond360 lets end values past 360 degrees spin fully instead of taking the shortest
        /// path, so z = 720 turns twice per loop. Linear ease keeps looped spins at a constant
        /// speed. With loops = -1 the tween repeats forever and the callback never fires.
        /// </summary>
        public static void LocalRotate( Transform t, Vector3 endValue, float duration, int loops, LoopType loopType, Action finishCallback = null ) {
            t.DOLocalRotate( endValue, duration, RotateMode.FastBeyond360 ).SetEase( Ease.Linear ).SetLoops( loops, loopType).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        /// <summary>
        /// Every running tween on the transform is killed first, so a position shake never stacks
        /// on a move or an earlier shake. The killed tweens' callbacks are dropped. ShakeScale does
        /// not do this.
        /// </summary>
        public static void ShakePosition( Transform t, float strenth, int vibrato, float randomness, int loops, float duration, Action finishCallback = null ) {
            t.DOKill();
            // Each loop replays the whole shake, so the callback fires after duration × loops,
            // e.g. 0.5 s × 3 = 1.5 s.
            t.DOShakePosition( duration, strenth, vibrato, randomness ).SetLoops(loops).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        public static void ShakeScale( Transform t, float strenth, int vibrato, float randomness, int loops, float duration, Action finishCallback = null ) {
            t.DOShakeScale( duration, strenth, vibrato, randomness ).SetLoops(loops).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        /// <summary>
        /// A CanvasGroup on the same object takes priority and fades the label together with its
        /// children. Without one, only the text colour's alpha is tweened.
        /// </summary>
        public static void TextFade( UnityEngine.UI.Text label, float endValue, float duration, Action finishCallback = null ) {
            CanvasGroup cg = label.transform.GetComponent<CanvasGroup>();

            if ( cg != null ) {
                cg.DOFade( endValue, duration ).OnComplete( ()=>{
                    if( finishCallback != null ) {
                        finishCallback();
                    }
                } );
            } else {
                label.DOFade( endValue, duration ).OnComplete( ()=>{
                    if( finishCallback != null ) {
                        finishCallback();
                    }
                } );
            }
        }
        /// <summary>
        /// A CanvasGroup on the same object takes priority over the image's own colour alpha.
        /// </summary>
        public static void Fade( Image image, float endValue, float duration, Action finishCallback = null ) {
            CanvasGroup cg = image.transform.GetComponent<CanvasGroup>();

            if ( cg != null ) {
                cg.DOFade( endValue, duration ).OnComplete( ()=>{
                    if( finishCallback != null ) {
                        finishCallback();
                    }
                } );
            } else {
                image.DOFade( endValue, duration ).OnComplete( ()=>{
                    if( finishCallback != null ) {
                        finishCallback();
                    }
                } );
            }
        }
        /// <summary>
        /// Keeps RGB and tweens only alpha, ignoring any CanvasGroup. RGB is captured at call time,
        /// so (1, 0.5, 0, 1) with endValue 0 tweens to (1, 0.5, 0, 0), and any colour change made
        /// during the tween is overwritten.
        /// </summary>
        public static void ImageFade2( Image image, float endValue, float duration, Action finishCallback = null ) {
            Color c = new Color( image.color.r, image.color.g, image.color.b, endValue );
            image.DOColor( c,duration ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        public static void TextFade2( UnityEngine.UI.Text text, float endValue, float duration, Action finishCallback = null ) {
            Color c = new Color( text.color.r, text.color.g, text.color.b, endValue );
            text.DOColor( c,duration ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        public static void TextFade3( TMPro.TextMeshProUGUI text, float endValue, float duration, Action finishCallback = null ) {
            Color c = new Color( text.color.r, text.color.g, text.color.b, endValue );
            text.DOColor( c,duration ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        public static void Color( UnityEngine.UI.Image image, Color endValue, float duration, Action finishCallback = null ) {
            image.DOColor( endValue, duration ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        public static void PunchAnchorPos( RectTransform t, Vector2 punch, float duration, int vibrato, float elasticity, bool snapping, Action finishCallback = null ) {
            t.DOPunchAnchorPos( punch, duration, vibrato, elasticity, snapping ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        /// <summary>
        /// The Euler angles become a quaternion, so the turn always takes the shortest path, and
        /// (0, 0, 450) ends the same as (0, 0, 90).
        /// </summary>
        public static void RotateQuaternion( Transform t, Vector3 endValue, float duration, Action finishCallback = null ) {
            t.DORotateQuaternion( Quaternion.Euler(endValue), duration ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        public static void Jump( Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration, Action finishCallback = null ){
            t.DOJump( endValue, jumpPower, numJumps, duration ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        public static void LocalJump( Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration, Action finishCallback = null ){
            t.DOLocalJump( endValue, jumpPower, numJumps, duration ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        /// <summary>
        /// This is a yoyo rotation rather than a DOShake. It swings between strength and strength
        /// with z negated, so (0, 0, 10) rocks between -10 and 10 degrees on z. An odd loop count
        /// ends at strength; an even one ends at the mirrored angle. Neither returns to the angle
        /// held before the call.
        /// </summary>
        public static void ShakeRotation( Transform t, float duration, Vector3 strength, int loops, Action finishCallback = null ) {
            Vector3 rot = new Vector3( strength.x, strength.y, -strength.z );
            t.DORotate( strength, duration, RotateMode.Fast ).SetLoops( loops, LoopType.Yoyo ).SetEase( Ease.InOutQuad ).ChangeStartValue( rot ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        /// <summary>
        /// Zoom and move share the same duration so they finish together. Only the move carries the
        /// callback. Ortho size has a visible effect only on an orthographic camera.
        /// </summary>
        public static void CameraForcus( Camera camera, Vector3 pos, float orthSize, float duration, Action finishCallback = null ) {
            camera.DOOrthoSize( orthSize, duration );
            camera.transform.DOMove( pos, duration ).OnComplete( () => {
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        /// <summary>
        /// pos is normalized: 0 is the left edge, 1 the right.
        /// </summary>
        public static void HorizontalScrollRectPos( ScrollRect scroll, float pos, float duration, Action finishCallback = null ) {
            scroll.DOHorizontalNormalizedPos( pos, duration ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
        public static void SliderValue( Slider slider, float endValue, float duration, Action finishCallback = null ) {
            slider.DOValue( endValue, duration ).OnComplete( ()=>{
                if( finishCallback != null ) {
                    finishCallback();
                }
            } );
        }
}
