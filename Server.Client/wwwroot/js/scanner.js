// Scanner input: keystrokes that follow each other fast and end in Enter, typed anywhere on the page.
// A scan reaches the page once: the focused field gets back what it held before it, and its own Enter doesn't see it.
window.scanner = {
    listen: function (layout) {
        let buffer = '';
        let last = 0;
        let field = null;
        let before = '';
        let scanned = false;
        window.addEventListener('keydown', function (e) {
            const now = Date.now();
            if (now - last > 100) {
                buffer = '';
                field = document.activeElement;
                before = field?.value;
            }
            last = now;
            if (e.key === 'Enter') {
                if (buffer.length > 2) {
                    e.preventDefault();
                    e.stopImmediatePropagation();
                    scanned = true;
                    if (typeof before === 'string' && field.value !== before) {
                        field.value = before;
                        field.dispatchEvent(new Event('input', { bubbles: true }));
                    }
                    layout.invokeMethodAsync('OnScannerInput', buffer);
                }
                buffer = '';
            } else if (e.key.length === 1) {
                buffer += e.key;
            }
        }, true);
        window.addEventListener('keyup', function (e) {
            if (e.key === 'Enter' && scanned) {
                scanned = false;
                e.stopImmediatePropagation();
            }
        }, true);
    }
};
