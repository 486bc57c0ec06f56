using System;
using DG.Tweening;
using Drarario;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests
{
    public class UiTests
    {
        [Fact]
        public void DragReachesItsListenerUntilDragIsDisabled()
        {
            EngineHost.Reset();
            GameObject card = new GameObject("card");
            DragDropEvent drag = card.AddComponent<DragDropEvent>();
            GameObject dragged = null;
            Vector2 moved = Vector2.zero;
            drag.dragListener = (go, delta) => { dragged = go; moved = delta; };
            // Only delta.y (4) is checked below.
            PointerEventData data = new PointerEventData(null) { pointerDrag = card, pointerEnter = card, delta = new Vector2(3, 4) };

            drag.OnDrag(data);
            Assert.Same(card, dragged);
            Assert.Equal(4f, moved.y);

            dragged = null;
            // Once drag is disabled, the listener must not be called at all.
            drag.SetEnableDrag(false);
            drag.OnDrag(data);
            Assert.Null(dragged);
        }

        [Fact]
        public void MoveReachesItsEndValueAndCallsBack()
        {
            EngineHost.Reset();
            Transform t = new GameObject("mover").transform;
            int done = 0;
            DOTweenUtils.MoveTo(null, Vector3.one, 0.5f, Ease.OutQuad, () => done += 100); // a tween that fails stops no other
            DOTweenUtils.MoveTo(t, new Vector3(10, 0, -2), 0.5f, Ease.OutQuad, () => done++);

            // After 10 steps the tween is partway, and the callback has not run yet.
            EngineHost.Run(10);
            Assert.InRange(t.position.x, 0.5f, 9.5f);
            Assert.Equal(0, done);

            // After 30 more steps the mover sits exactly on its end value, and only its own
            // callback has run.
            EngineHost.Run(30);
            Assert.Equal(new Vector3(10, 0, -2), t.position);
            Assert.Equal(1, done);
        }
    }
}
