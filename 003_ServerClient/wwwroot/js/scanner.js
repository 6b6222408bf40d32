// Scanner input: keystrokes that follow each other fast and end in Enter, typed anywhere on the page.
window.scanner = {
    listen: function (layout) {
        let buffer = '';
        let last = 0;
        document.addEventListener('keydown', function (e) {
            const now = Date.now();
            if (now - last > 100) buffer = '';
            last = now;
            if (e.key === 'Enter') {
                if (buffer.length > 2) layout.invokeMethodAsync('OnScannerInput', buffer);
                buffer = '';
            } else if (e.key.length === 1) {
                buffer += e.key;
            }
        });
    }
};
