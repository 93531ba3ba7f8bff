; Sample scheme file for the start journal
(display "setup loaded")
