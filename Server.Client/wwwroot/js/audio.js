// Plays a sound from wwwroot, such as the one for a code that is not found.
window.playAudio = function (src) {
    new Audio(src).play();
};
