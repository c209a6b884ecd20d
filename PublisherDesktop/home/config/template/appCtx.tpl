server:
  port: [SERVER_PORT]
app:
  home-dir: "[HOME_DIR]"
  data-dir: "[APP_DATA_DIR]"
